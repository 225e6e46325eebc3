/*
 * Checks the optional PremiumAmount value of an entity and returns every problem found as a
 * FluentValidation ValidationResult, which has no failures when the amount is empty or passes both
 * checks.
 */
using FluentValidation.Results;
using Selise.Ecap.Entity;
using Selise.Ecap.TagValidator;


using System.Collections.Generic;

namespace TagValidators.MigratedFromWorkflow.AdditionalPremium
{
    public class AdditionalPremiumActivityTagValidator : ITagSpecificValidator
    {

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            var validationFailures = new List<ValidationFailure>();

            var premiumAmount = JsonHelpers.GetValue<string>(entity, "PremiumAmount");
            if (!string.IsNullOrEmpty(premiumAmount))
            {
                if (!ValidatorHelpers.IsNumberLengthValid(premiumAmount))
                {
                    validationFailures.Add(new ValidationFailure("Premium Amount", "Maximum digit exceeded."));
                }
                // Runs independently of the length check, so one amount can produce two failures
                // under the same "Premium Amount" property name.
                if (!ValidatorHelpers.IsPositiveValue(premiumAmount))
                {
                    validationFailures.Add(new ValidationFailure("Premium Amount", "Premium amount should be positive."));
                }
            }

            return new ValidationResult(validationFailures);
        }


    }
}
