/*
 * Requires the policyholder to have accepted the declaration provisions. It returns one failure
 * when the boolean IsPolicyholderDeclarationProvisionAccept flag read from the entity is false.
 */
using FluentValidation.Results;
using Selise.Ecap.Entity;
using Selise.Ecap.TagValidator;
using System.Collections.Generic;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators.TagBasedValidators.PRIVALIO
{
    public class SwAppProcessPolicyholderDeclarationsProvisionTagValidator : ITagSpecificValidator
    {
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            List<ValidationFailure> validationFailures = new List<ValidationFailure>();

            bool IsPolicyholderDeclarationProvisionAccept = JsonHelpers.GetValue<bool>(entity, "IsPolicyholderDeclarationProvisionAccept");

            // Only a true value passes. Whatever JsonHelpers.GetValue yields for an absent key is
            // treated like any other value.
            if (!IsPolicyholderDeclarationProvisionAccept)
            {
                validationFailures.Add(new ValidationFailure("IsPolicyholderDeclarationProvisionAccept", "Validation failed."));
            }

            // The result holds either no failures or exactly this one.
            return new ValidationResult(validationFailures);
        }

    }

}
