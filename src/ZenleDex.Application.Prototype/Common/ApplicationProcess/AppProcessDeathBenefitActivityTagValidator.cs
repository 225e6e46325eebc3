/*
 * Validates the death-benefit change choices, allowing at most one of five boolean options to be
 * selected, and runs length and percent checks on the value fields attached to some options. The
 * option count is kept in an instance field that is reset at the start of each call, so the count
 * never carries over from an earlier entity. The text and percent checks run whatever options are
 * ticked, and every failure is returned together.
 */
using System.Collections.Generic;
using FluentValidation.Results;
using Selise.Ecap.Entity;
using Selise.Ecap.TagValidator;

namespace TagValidators.MigratedFromWorkflow.ApplicationProcess
{
    public class AppProcessDeathBenefitActivityTagValidator : ITagSpecificValidator
    {
        /// <summary>
        /// Holds the number of selected options during one IsSatisfiedby call; it has no meaning
        /// between calls.
        /// </summary>
        int counter = 0;
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            var validationFailures = new List<ValidationFailure>();
            // The reset must come before the loop; without it, a second call on the same instance
            // would add to the previous count.
            counter = 0;

            // Each option is read as a bool, so an absent option is taken as false, the default
            // for GetValue<bool>. Example: OptionOne and OptionThree both true gives counter 2,
            // which exceeds 1 and adds one failure.
            foreach (var option in options)
            {
                var value = entity.GetValue<bool>(option);
                if (value)
                    counter++;
            }

            // Selecting no option passes; only two or more fail, and the failure is reported once
            // under the synthetic name "Options" rather than under any option field.
            if (counter > 1)
            {
                validationFailures.Add(new ValidationFailure("Options", "Select maximum one."));
            }


            foreach (var textField in textFields)
            {
                var value = entity.GetValue<string>(textField);
                if (!string.IsNullOrEmpty(value) && !value.IsTextLengthValid())
                {
                    validationFailures.Add(new ValidationFailure(textField, "Maximum character exceeded."));
                }
            }

            // A value that fails both the range check and the digit-count check adds two failures
            // for the same field.
            foreach (var percentField in pecentFields)
            {
                var value = entity.GetValue<string>(percentField);

                if (!string.IsNullOrEmpty(value))
                {
                    if (!value.IsPercentValue())
                    {
                        validationFailures.Add(new ValidationFailure(percentField, "Percent should be 0 to 100."));
                    }

                    if (!value.IsNumberLengthValid())
                    {
                        validationFailures.Add(new ValidationFailure(percentField, "Maximum digit exceeded."));
                    }
                }
            }
            return new ValidationResult(validationFailures);
        }

        /// <summary>
        /// The free-text values paired with options four and five.
        /// </summary>
        private readonly string[] textFields = new[]
        {
            "DBChangeOfDeathBenefitOptionFourValue",
            "DBChangeOfDeathBenefitOptionFiveValue"
        };

        /// <summary>
        /// The percentage values paired with options two and three.
        /// </summary>
        private readonly string[] pecentFields = new[]
        {
            "DBChangeOfDeathBenefitOptionTwoValue",
            "DBChangeOfDeathBenefitOptionThreeValue"
        };

        private readonly string[] options = new[]
        {
            "DBChangeOfDeathBenefitOptionOne",
            "DBChangeOfDeathBenefitOptionTwo",
            "DBChangeOfDeathBenefitOptionThree",
            "DBChangeOfDeathBenefitOptionFour",
            "DBChangeOfDeathBenefitOptionFive"
        };
    }
}
