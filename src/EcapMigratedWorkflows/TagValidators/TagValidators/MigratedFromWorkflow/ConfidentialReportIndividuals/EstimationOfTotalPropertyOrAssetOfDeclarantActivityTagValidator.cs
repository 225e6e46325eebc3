/*
 * Validates the estimate of a declarant's total property or assets. Filled percentage fields must
 * be within 0 to 100 and within the digit limit. The free-text label for the "others" share is
 * length-checked. The net annual income amount is checked against the income band chosen in
 * ApproximateNetAnnualGlobalIncome and against the digit limit. Each filled field is checked on
 * its own; the percentages are not required to add up to anything.
 */
namespace TagValidators.MigratedFromWorkflow.ConfidentialReportIndividuals
{
    using System.Collections.Generic;
    using FluentValidation.Results;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using Dalsalix.Ecap.Entity;
    using Dalsalix.Ecap.SDK.RequestResponse;
    using Dalsalix.Ecap.TagValidator;
    using SimpleLogger.Contracts;

    public class EstimationOfTotalPropertyOrAssetOfDeclarantActivityTagValidator : ITagSpecificValidator
    {
        /// <summary>
        /// Optional percentage fields. A filled value can fail the range check and the digit check
        /// together, giving two failures.
        /// </summary>
        private readonly string[] pecentFields = {
            "RealStatePercentage",
            "SecuritiesPercentage",
            "OthersPercentageValue"
        };

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            var validationErrors = new List<ValidationFailure>();

            foreach (var pecentField in this.pecentFields)
            {
                var pecentFieldValue = JsonHelpers.GetValue<string>(entity, pecentField);

                if (!string.IsNullOrEmpty(pecentFieldValue))
                {
                    if (!ValidatorHelpers.IsPercentValue(pecentFieldValue))
                    {
                        validationErrors.Add(new ValidationFailure(pecentField, "Percent should be 0 to 100."));
                    }

                    if (!ValidatorHelpers.IsNumberLengthValid(pecentFieldValue))
                    {
                        validationErrors.Add(new ValidationFailure(pecentField, "Maximum digit exceeded."));
                    }
                }
            }

            // Optional free-text label, length-checked only when filled.
            var othersPercentageText = JsonHelpers.GetValue<string>(entity, "OthersPercentageText");
            if (!string.IsNullOrEmpty(othersPercentageText))
            {
                if (!ValidatorHelpers.IsTextLengthValid(othersPercentageText))
                {
                    validationErrors.Add(new ValidationFailure("OthersPercentageText", "Maximum character exceeded."));
                }
            }

            // The selected income band, read as a string and compared below with exact,
            // case-sensitive equality.
            var approximateNetAnnualGlobalIncome = JsonHelpers.GetValue<string>(entity, "ApproximateNetAnnualGlobalIncome");
            var approximateNetAnnualGlobalIncomeAmount = JsonHelpers.GetValue<string>(entity, "ApproximateNetAnnualGlobalIncomeAmount");

            if (!string.IsNullOrEmpty(approximateNetAnnualGlobalIncomeAmount))
            {
                double approximateNetAnnualGlobalIncomeAmountValue;
                // double.TryParse uses the current culture. A non-numeric amount simply skips the
                // band check, but it still reaches the digit check below.
                var result = double.TryParse(approximateNetAnnualGlobalIncomeAmount, out approximateNetAnnualGlobalIncomeAmountValue);

                if (result)
                {
                    // Only the "EUR_GREATER_THAN_150000" band has a numeric rule. For example, an
                    // amount of 150000 fails as "Invalid.", while 150000.01 passes. Other bands
                    // accept any parsed amount.
                    if (approximateNetAnnualGlobalIncome == "EUR_GREATER_THAN_150000")
                    {
                        if (approximateNetAnnualGlobalIncomeAmountValue <= 150000)
                        {
                            validationErrors.Add(new ValidationFailure("ApproximateNetAnnualGlobalIncomeAmount", "Invalid."));
                        }
                    }
                }

                // Runs whether or not the amount parsed.
                if (!ValidatorHelpers.IsNumberLengthValid(approximateNetAnnualGlobalIncomeAmount))
                {
                    validationErrors.Add(new ValidationFailure("ApproximateNetAnnualGlobalIncomeAmount", "Maximum digit exceeded."));
                }
            }

            return new ValidationResult(validationErrors);
        }
    }
}
