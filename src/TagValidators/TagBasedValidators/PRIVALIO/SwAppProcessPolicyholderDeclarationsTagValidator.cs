/*
 * Requires the policyholder to have confirmed the duty-of-confidentiality declaration. It returns
 * one failure when the IsPolicyholderDeclarationDutyConfidential flag read from the entity is
 * false.
 */
using FluentValidation.Results;
using Selise.Ecap.Entity;
using Selise.Ecap.TagValidator;
using System.Collections.Generic;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators.TagBasedValidators.PRIVALIO
{
    public class SwAppProcessPolicyholderDeclarationsTagValidator : ITagSpecificValidator
    {
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            List<ValidationFailure> validationFailures = new List<ValidationFailure>();

            bool IsPolicyholderDeclarationDutyConfidential = JsonHelpers.GetValue<bool>(entity, "IsPolicyholderDeclarationDutyConfidential");

            // Only a true value passes. Whatever JsonHelpers.GetValue yields for an absent key is
            // treated like any other value.
            if (!IsPolicyholderDeclarationDutyConfidential)
            {
                validationFailures.Add(new ValidationFailure("IsPolicyholderDeclarationDutyConfidential", "Validation failed."));
            }

            // The result holds either no failures or exactly this one.
            return new ValidationResult(validationFailures);
        }

    }
}
