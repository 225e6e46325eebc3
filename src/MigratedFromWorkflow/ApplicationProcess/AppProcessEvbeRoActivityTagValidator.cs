/*
 * Validates the EvbeRo section of an application: SLProvideInformationRegarding must be present,
 * and the optional free-text fields are length-checked only when they hold a value. Failures are
 * gathered rather than stopping at the first one, so a single call reports every problem found.
 */
using FluentValidation.Results;
using Selise.Ecap.Entity;
using Selise.Ecap.TagValidator;


using System.Collections.Generic;

namespace TagValidators.MigratedFromWorkflow.ApplicationProcess
{
    public class AppProcessEvbeRoActivityTagValidator : ITagSpecificValidator
    {

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            var validationFailures = new List<ValidationFailure>();

            var provideInformationRegarding = JsonHelpers.GetValue<string>(entity, "SLProvideInformationRegarding");
            // Null and empty both count as missing, so an empty string fails the required rule
            // just like an absent value.
            if (string.IsNullOrEmpty(provideInformationRegarding))
            {
                validationFailures.Add(new ValidationFailure("SLProvideInformationRegarding", "This is required."));
            }

            // Each listed field is looked up by name and skipped when null or empty, so these
            // fields are optional.
            foreach (var field in textFields)
            {
                var value = JsonHelpers.GetValue<string>(entity, field);
                if (!string.IsNullOrEmpty(value))
                {
                    if (!ValidatorHelpers.IsTextLengthValid(value))
                    {
                        validationFailures.Add(new ValidationFailure(field, "Maximum character exceeded."));
                    }
                }
            }
            foreach (var field in numberFields)
            {
                var value = JsonHelpers.GetValue<string>(entity, field);
                if (!string.IsNullOrEmpty(value))
                {
                    if (!ValidatorHelpers.IsPositiveValue(value))
                    {
                        validationFailures.Add(new ValidationFailure(field, "Invalid Number."));
                    }
                    if (!ValidatorHelpers.IsNumberLengthValid(value))
                    {
                        validationFailures.Add(new ValidationFailure(field, "Maximum digit exceeded."));
                    }
                }
            }
            return new ValidationResult(validationFailures);
        }


        #region Non-Required Fields
        /// <summary>
        /// Keys of the optional free-text fields; adding a key here subjects it to the text-length
        /// rule only.
        /// </summary>
        private readonly string[] textFields =
     {
         "SLWithdrawalsTypePerYear",
            "SLExistingInsuranceCoverValue",
            "SLLevelOfEducationOtherValue",
            "SLPrimarySourceOtherValue"
        };
        private readonly string[] numberFields =
        {

        };
        #endregion
    }
}
