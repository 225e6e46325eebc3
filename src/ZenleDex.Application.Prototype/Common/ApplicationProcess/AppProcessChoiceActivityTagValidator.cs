/*
 * Checks the string values of one entity's choice-form fields against length and percent rules and
 * collects every problem as a FluentValidation failure instead of stopping at the first.
 * IsSatisfiedby reads each name from the two field arrays through entity.GetValue<string>, skips
 * empty values, and applies the unshown string extension checks. The investment strategy text has
 * its own inline 1000-character limit. All failures go into one ValidationResult, so an entity
 * with no failures comes back valid.
 */
using System.Collections.Generic;
using FluentValidation.Results;
using Selise.Ecap.Entity;
using Selise.Ecap.TagValidator;

namespace TagValidators.MigratedFromWorkflow.ApplicationProcess
{
    /// <summary>
    /// A validator with no mutable state: its field-name arrays are readonly and each call builds
    /// its own failure list.
    /// </summary>
    public class AppProcessChoiceActivityTagValidator : ITagSpecificValidator
    {
        /// <summary>
        /// The steps run in a fixed order (text fields, then percent fields, then the strategy
        /// text), and that order sets the order of failures in the result. Any field that is
        /// missing, null or empty is skipped by every check, so blank answers never fail here.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            var validationFailures = new List<ValidationFailure>();

            // Text fields only get a length check, and only when they hold a value; the limit
            // comes from IsTextLengthValid.
            foreach (var textField in textFields)
            {
                var value = entity.GetValue<string>(textField);
                if (!string.IsNullOrEmpty(value) && !value.IsTextLengthValid())
                {
                    validationFailures.Add(new ValidationFailure(textField, "Maximum character exceeded."));
                }
            }

            // Percent fields are read as strings, so the numeric range check and the digit-count
            // check both work on the raw text.
            foreach (var percentField in pecentFields)
            {
                var value = entity.GetValue<string>(percentField);

                // The two checks below are independent and not exclusive, so one value that breaks
                // both rules adds two failures under the same field name.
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

            // This field is not in textFields and uses an explicit limit: a 1000-character
            // strategy passes, and a 1001-character one adds a "Maximum character exceeded."
            // failure.
            var chosenStratagy = entity.GetValue<string>("PChoiceTheChosenInvestmentStrategy");
            if (!string.IsNullOrEmpty(chosenStratagy) && chosenStratagy.Length > 1000)
            {
                validationFailures.Add(new ValidationFailure("PChoiceTheChosenInvestmentStrategy", "Maximum character exceeded."));
            }
            // An empty failure list gives a result whose IsValid is true.
            return new ValidationResult(validationFailures);
        }
        /// <summary>
        /// Names of free-text fund fields that get only the generic text-length check. Values 5, 6,
        /// 11, 12, 17, 18, 23, 24, 29 and 30 of the same series are absent here because they are
        /// validated as percentages in pecentFields.
        /// </summary>
        private readonly string[] textFields = new[]
        {
            "PChoiceInternalCollectiveFundsValue1",
            "PChoiceInternalCollectiveFundsValue2",
            "PChoiceInternalCollectiveFundsValue3",
            "PChoiceInternalCollectiveFundsValue4",
            "PChoiceInternalCollectiveFundsValue7",
            "PChoiceInternalCollectiveFundsValue8",
            "PChoiceInternalCollectiveFundsValue9",
            "PChoiceInternalCollectiveFundsValue10",
            "PChoiceInternalCollectiveFundsValue13",
            "PChoiceInternalCollectiveFundsValue14",
            "PChoiceInternalCollectiveFundsValue15",
            "PChoiceInternalCollectiveFundsValue16",
            "PChoiceInternalCollectiveFundsValue19",
            "PChoiceInternalCollectiveFundsValue20",
            "PChoiceInternalCollectiveFundsValue21",
            "PChoiceInternalCollectiveFundsValue22",
            "PChoiceInternalCollectiveFundsValue25",
            "PChoiceInternalCollectiveFundsValue26",
            "PChoiceInternalCollectiveFundsValue27",
            "PChoiceInternalCollectiveFundsValue28"
        };

        /// <summary>
        /// Names of fields validated as percentages: the diversified, equities, monetary, bonds and
        /// alternative fund values, plus the internal collective fund values left out of
        /// textFields.
        /// </summary>
        private readonly string[] pecentFields = new[]
        {
            "PChoiceDiversifiedFundValue1",
            "PChoiceDiversifiedFundValue2",
            "PChoiceDiversifiedFundValue3",
            "PChoiceDiversifiedFundValue4",
            "PChoiceDiversifiedFundValue5",
            "PChoiceDiversifiedFundValue6",
            "PChoiceDiversifiedFundValue7",
            "PChoiceDiversifiedFundValue8",
            "PChoiceDiversifiedFundValue9",
            "PChoiceDiversifiedFundValue10",
            "PChoiceDiversifiedFundValue11",
            "PChoiceDiversifiedFundValue12",
            "PChoiceDiversifiedFundValue13",
            "PChoiceEquitiesFundValue1",
            "PChoiceEquitiesFundValue2",
            "PChoiceEquitiesFundValue3",
            "PChoiceEquitiesFundValue4",
            "PChoiceEquitiesFundValue5",
            "PChoiceEquitiesFundValue6",
            "PChoiceEquitiesFundValue7",
            "PChoiceEquitiesFundValue8",
            "PChoiceEquitiesFundValue9",
            "PChoiceEquitiesFundValue10",
            "PChoiceEquitiesFundValue11",
            "PChoiceEquitiesFundValue12",
            "PChoiceEquitiesFundValue13",
            "PChoiceEquitiesFundValue14",
            "PChoiceEquitiesFundValue15",
            "PChoiceEquitiesFundValue16",
            "PChoiceEquitiesFundValue17",
            "PChoiceEquitiesFundValue18",
            "PChoiceEquitiesFundValue19",
            "PChoiceEquitiesFundValue20",
            "PChoiceEquitiesFundValue21",
            "PChoiceEquitiesFundValue21",
            "PChoiceEquitiesFundValue22",
            "PChoiceEquitiesFundValue23",
            "PChoiceMonetaryFundValue1",
            "PChoiceMonetaryFundValue2",
            "PChoiceMonetaryFundValue3",
            "PChoiceBondsFundValue1",
            "PChoiceBondsFundValue2",
            "PChoiceBondsFundValue3",
            "PChoiceBondsFundValue4",
            "PChoiceBondsFundValue5",
            "PChoiceBondsFundValue6",
            "PChoiceBondsFundValue7",
            "PChoiceBondsFundValue8",
            "PChoiceBondsFundValue9",
            "PChoiceBondsFundValue10",
            "PChoiceBondsFundValue11",
            "PChoiceBondsFundValue12",
            "PChoiceAlternativeFundValue1",
            "PChoiceAlternativeFundValue2",
            "PChoiceInternalCollectiveFundsValue5",
            "PChoiceInternalCollectiveFundsValue6",
            "PChoiceInternalCollectiveFundsValue11",
            "PChoiceInternalCollectiveFundsValue12",
            "PChoiceInternalCollectiveFundsValue17",
            "PChoiceInternalCollectiveFundsValue18",
            "PChoiceInternalCollectiveFundsValue23",
            "PChoiceInternalCollectiveFundsValue24",
            "PChoiceInternalCollectiveFundsValue29",
            "PChoiceInternalCollectiveFundsValue30"
        };
    }
}
