/*
 * Checks four numbered fund rows, using the suffixes One to Four. For each row, the FundName,
 * Currency and Code text fields are length-checked. The row's AmountOrPercent value is then
 * checked by the single entity-wide AmountOrPercent mode. Under PERCENT it must pass
 * IsPercentValue and IsNumberLengthValid. Under AMOUNT it must pass IsPositiveValue and
 * IsNumberLengthValid. All failures collect into one ValidationResult.
 */
using System.Collections.Generic;
using FluentValidation.Results;
using Selise.Ecap.Entity;
using Selise.Ecap.Entity.Models;
using Selise.Ecap.SimpleLogger.Contracts;
using Selise.Ecap.TagValidator;

namespace TagValidators.MigratedFromWorkflow.SwitchWorkflow
{
    public class SwitchIdentityOfThePolicyHolderActivityTagValidator : ITagSpecificValidator
    {
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            var validationList = new List<ValidationFailure>();
            // This mode is read once, outside the loop, and selects the numeric rules for every
            // row. A mode other than PERCENT or AMOUNT leaves the row values unchecked.
            var amountOrPercent = JsonHelpers.GetValue<string>(entity, "AmountOrPercent");

            foreach (var number in numbers)
            {
                foreach (var t in textFields)
                {
                    // The key is built by concatenation, so FundName with the suffix Two reads the
                    // field FundNameTwo. The same key names the failure.
                    var data = JsonHelpers.GetValue<string>(entity, t + number);
                    if (!string.IsNullOrEmpty(data))
                    {
                        if (!ValidatorHelpers.IsTextLengthValid(data))
                            validationList.Add(new ValidationFailure( t +number, "Maximum character exceeded."));
                    }
                }

                var value = JsonHelpers.GetValue<string>(entity, "AmountOrPercent" + number);
                if (!string.IsNullOrEmpty(amountOrPercent) && amountOrPercent == "PERCENT")
                {
                    if (!string.IsNullOrEmpty(value))
                    {
                        // The two checks are separate ifs, so one bad value can add two failures
                        // under the same key.
                        if (!ValidatorHelpers.IsPercentValue(value))
                            validationList.Add(new ValidationFailure("AmountOrPercent" + number, "Percent should be 0 to 100."));

                        if (!ValidatorHelpers.IsNumberLengthValid(value))
                            validationList.Add(new ValidationFailure("AmountOrPercent" + number, "Maximum digit exceeded"));
                    }
                }
                if (!string.IsNullOrEmpty(amountOrPercent) && amountOrPercent == "AMOUNT")
                {
                    if (!string.IsNullOrEmpty(value))
                    {
                        // For an amount, only IsPositiveValue decides the Invalid failure. The
                        // digit-length check below is reported on its own.
                        if (!ValidatorHelpers.IsPositiveValue(value))
                            validationList.Add(new ValidationFailure("AmountOrPercent" + number, "Invalid"));

                        if (!ValidatorHelpers.IsNumberLengthValid(value))
                            validationList.Add(new ValidationFailure("AmountOrPercent" + number, "Maximum digit exceeded"));
                    }
                }
            }
            return new ValidationResult(validationList);
        }

        /// <summary>
        /// These suffixes are appended to each base key. Their order sets only the order of the
        /// failures.
        /// </summary>
        readonly string[] numbers = { "One", "Two", "Three", "Four" };
        readonly string[] textFields = { "FundName", "Currency", "Code" };
    }
}
