/*
 * Validates the reference step of an investment strategy change. It checks the optional text and
 * ISIN fields with the shared length rule, and checks each allocation percentage with
 * IsPercentValue and IsNumberLengthValid. Empty fields are skipped, so an entity with nothing
 * filled in passes.
 */
using Dalsalix.Ecap.Entity;
using System.Data;
using System.Collections.Generic;
using FluentValidation.Results;
using Dalsalix.Ecap.TagValidator;

namespace TagValidators.MigratedFromWorkflow.ChangeOfInvestmentStrategy
{
    public class ChangeOfInvestmentStrategyReferenceActivityTagValidator : ITagSpecificValidator
    {
        readonly string[] textFields = new string[] {
            "OtherCurrencyName",
            "FirstISINNumber", "FirstISINName", "SecondISINNumber", "SecondISINName",
            "ThirdISINNumber", "ThirdISINName", "AdditionalNote"
        };
        /// <summary>
        /// Each min and max percentage is checked only on its own; IsSatisfiedby never compares a
        /// min to its max or totals the values.
        /// </summary>
        readonly string[] percentFields = new string[]
        {
                "BondMinPercentage", "BondMaxPercentage", "EquitiesMinPercentage", "EquitiesMaxPercentage",
                "BondsFundMinPercentage", "BondsFundMaxPercentage", "EquityFundMinPercentage", "EquityFundMaxPercentage",
                "MoneyMarketFundMinPercentage", "MoneyMarketFundMaxPercentage", "HedgeFundMinPercentage",
                 "HedgeFundMaxPercentage", "CommodityFundMinPercentage", "CommodityFundMaxPercentage",
                 "PrivateEquityFundMinPercentage", "PrivateEquityFundMaxPercentage", "RealStateFundMinPercentage",
                 "RealStateFundMaxPercentage", "CashMinPercentage", "CashMaxPercentage",
                "FirstISINPercentage", "SecondISINPercentage", "ThirdISINPercentage"
        };
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            List<ValidationFailure> errors = new List<ValidationFailure>();
            foreach (var key in textFields)
            {
                var validTextValue = JsonHelpers.GetValue<string>(entity, key);
                if (!string.IsNullOrEmpty(validTextValue))
                {
                    if (!ValidatorHelpers.IsTextLengthValid(validTextValue))
                    {
                        errors.Add(new ValidationFailure(key, "Maximum character exceeded."));
                    }
                }
            }
            foreach (var key in percentFields)
            {
                var percentValue = JsonHelpers.GetValue<string>(entity, key);
                if (!string.IsNullOrEmpty(percentValue))
                {
                    // A filled value must pass both helpers. A rejection by either adds one
                    // failure keyed by the field name, ending in "is invalid."
                    if (!ValidatorHelpers.IsPercentValue(percentValue) || !ValidatorHelpers.IsNumberLengthValid(percentValue))
                    {
                        errors.Add(new ValidationFailure(key, key + " is invalid."));
                    }
                }
            }
            return new ValidationResult(errors);
        }
    }
}
