/*
 * Requires the policyholder to have confirmed understanding the risks. It returns one failure when
 * the IsPolicyholderDeclarationUnderstandRisks flag read from the entity is false.
 */
using FluentValidation.Results;
using Selise.Ecap.Entity;
using Selise.Ecap.TagValidator;
using System.Collections.Generic;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators.TagBasedValidators.PRIVALIO
{
    public class SwAppProcessPolicyholderDeclarationsRiskTagValidator : ITagSpecificValidator
    {
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            List<ValidationFailure> validationFailures = new List<ValidationFailure>();
            bool IsPolicyholderDeclarationUnderstandRisks = JsonHelpers.GetValue<bool>(entity, "IsPolicyholderDeclarationUnderstandRisks");
            // Only a true value passes. Whatever JsonHelpers.GetValue yields for an absent key is
            // treated like any other value.
            if (!IsPolicyholderDeclarationUnderstandRisks)
            {
                validationFailures.Add(new ValidationFailure("IsPolicyholderDeclarationUnderstandRisks", "Validation failed."));
            }

            // The result holds either no failures or exactly this one.
            return new ValidationResult(validationFailures);
        }

    }
}
