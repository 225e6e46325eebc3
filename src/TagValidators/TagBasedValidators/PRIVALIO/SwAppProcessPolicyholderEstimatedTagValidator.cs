/*
 * Requires at least one of two KYC information checkboxes, policyholder or beneficial owner, to be
 * ticked. It returns one failure if neither is ticked.
 */
using FluentValidation.Results;
using Selise.Ecap.Entity;
using Selise.Ecap.TagValidator;
using System.Collections.Generic;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators.TagBasedValidators.PRIVALIO
{
    public class SwAppProcessPolicyholderEstimatedTagValidator : ITagSpecificValidator
    {
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            List<ValidationFailure> validationFailures = new List<ValidationFailure>();

            bool KYCInformationPolicyholder = JsonHelpers.GetValue<bool>(entity, "KYCInformationPolicyholder");
            bool KYCInformationBeneficialOwner = JsonHelpers.GetValue<bool>(entity, "KYCInformationBeneficialOwner");
         

            // This fails only when both flags are false. Either one alone, or both together,
            // passes.
            if ((KYCInformationPolicyholder == false) && (KYCInformationBeneficialOwner == false))
            {
                // The single failure is reported under a comma-separated property name, not under
                // either flag's own key.
                validationFailures.Add(new ValidationFailure("PHRConfirmationSuitability, KYCInformationBeneficialOwner", "Validation failed, Please select atleast one checkbox"));
            }

            return new ValidationResult(validationFailures);
        }

        

    }
}
