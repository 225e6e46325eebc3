/*
 * Validates up to four fund switch entries, whose keys end in "One" to "Four". For each entry, the
 * name, currency and code are length-checked when filled. The entry's value is then checked
 * according to one shared mode: a 0–100 range check for "PERCENT" or a positive check for
 * "AMOUNT", each with a digit-length check. All failures go into one FluentValidation result, and
 * blank values are never reported.
 */
using System.Collections.Generic;
using FluentValidation.Results;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.TagValidator;
using TagValidators.Helpers;
namespace TagValidators.MigratedFromWorkflow.AssignmentDonationAndPledge
{
    public class AssignmentSwitchActivityTagValidator : ITagSpecificValidator
    {
        /// <summary>
        /// Key suffixes. For example, "FundName" + "Three" gives "FundNameThree", and the value key
        /// becomes "AmountOrPercentThree".
        /// </summary>
        private readonly string[] numbers = new[] { "One", "Two", "Three", "Four" };

        private readonly string[] textFields = new[] { "FundName", "Currency", "Code" };

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            List<ValidationFailure> failures = new List<ValidationFailure>();

            // The mode is read once and applies to all four entries. With any other value, only
            // the text checks run.
            string amountOrPercent = (string)JsonHelpers.GetValue<string>(entity, "AmountOrPercent");


            foreach (var number in numbers)
            {
                foreach (string field in textFields)
                {
                    string textValue = (string)JsonHelpers.GetValue<string>(entity, field + number);

                    if (!string.IsNullOrEmpty(textValue))
                    {
                        if (!ValidatorHelpers.IsTextLengthValid(textValue))
                        {
                            failures.Add(new ValidationFailure(field + number, "Maximum character exceeded."));
                        }
                    }
                }

                // The value is read for every entry, but checked only when the mode is "PERCENT"
                // or "AMOUNT" and the value is non-blank.
                string value = (string)JsonHelpers.GetValue<string>(entity, "AmountOrPercent" + number);

                if (!string.IsNullOrEmpty(amountOrPercent) && amountOrPercent == "PERCENT")
                {
                    if (!string.IsNullOrEmpty(value))
                    {
                        // The range and digit checks are separate, so one value can add two
                        // failures under the same key.
                        if (!ValidatorHelpers.IsPercentValue(value))
                        {
                            failures.Add(new ValidationFailure("AmountOrPercent" + number, "Percent should be 0 to 100."));
                        }

                        if (!ValidatorHelpers.IsNumberLengthValid(value))
                        {
                            failures.Add(new ValidationFailure("AmountOrPercent" + number, "Maximum digit exceeded"));
                        }
                    }
                }

                if (!string.IsNullOrEmpty(amountOrPercent) && amountOrPercent == "AMOUNT")
                {
                    if (!string.IsNullOrEmpty(value))
                    {
                        // A value that fails the positive check only gets the bare message
                        // "Invalid". The digit check still runs after it.
                        if (!ValidatorHelpers.IsPositiveValue(value))
                        {
                            failures.Add(new ValidationFailure("AmountOrPercent" + number, "Invalid"));
                        }

                        if (!ValidatorHelpers.IsNumberLengthValid(value))
                        {
                            failures.Add(new ValidationFailure("AmountOrPercent" + number, "Maximum digit exceeded"));
                        }
                    }
                }
            }

            return new ValidationResult(failures);
        }
    }
}
