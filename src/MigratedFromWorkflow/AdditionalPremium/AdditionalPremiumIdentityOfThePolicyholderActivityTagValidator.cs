/*
 * Length-checks the optional AdditionalTINAndTaxResidenceCountry value of an entity and returns
 * the outcome as a ValidationResult; an empty or missing value yields no failures.
 */
using FluentValidation.Results;
using Selise.Ecap.Entity;
using Selise.Ecap.TagValidator;


using System.Collections.Generic;

namespace TagValidators.MigratedFromWorkflow.AdditionalPremium
{
    public class AdditionalPremiumIdentityOfThePolicyholderActivityTagValidator : ITagSpecificValidator
    {

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            var validationFailures = new List<ValidationFailure>();

            var additionalTINAndTaxResidenceCountry = JsonHelpers.GetValue<string>(entity, "AdditionalTINAndTaxResidenceCountry");
            if (!string.IsNullOrEmpty(additionalTINAndTaxResidenceCountry))
            {
                // Only the text-length rule applies here; the content itself is not inspected, so
                // any characters pass as long as the length rule holds.
                if (!ValidatorHelpers.IsTextLengthValid(additionalTINAndTaxResidenceCountry))
                {
                    validationFailures.Add(new ValidationFailure("AdditionalTINAndTaxResidenceCountry", "Maximum digit exceeded."));
                }
            }
            return new ValidationResult(validationFailures);
        }

    }
}
