/*
 * Validates the charges form in three steps. It length-checks the text fields. It range-checks and
 * digit-checks the percentage fields. Then it requires at least one asset category with both its
 * minimum and its maximum percentage filled in. Min and max keys are built by adding a suffix to
 * each category name, so they must match entries in the percentage list. All failures go into one
 * FluentValidation result.
 */
using FluentValidation.Results;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.TagValidator;
using System.Collections.Generic;
using TagValidators.Helpers;
namespace TagValidators.MigratedFromWorkflow.ApplicationProcess
{
    public class AppProcessChargesActivityTagValidator : ITagSpecificValidator
    {
        /// <summary>
        /// Count of categories that have both min and max filled. It is an instance field, so it is
        /// reset at the start of each call to stop a count from an earlier entity carrying over.
        /// </summary>
        private int counter = 0;
        private readonly string[] textFields = new[] { "PCAllInFee", "PCSpecificInstruction", "PCother", "PCFirstISINNumber", "PCFirstISINName" };
        /// <summary>
        /// Every value here is checked only when non-blank, against 0–100 and a digit limit.
        /// </summary>
        private readonly string[] pecentFields = new[] { "PCFinancialManagementChargePercentage", "PCCustodyChargePercentage", "PCBondMinPercentage", "PCBondMaxPercentage", "PCEquitiesMinPercentage", "PCEquitiesMaxPercentage", "PCBondsFundMinPercentage", "PCBondsFundMaxPercentage", "PCEquityFundMinPercentage" , "PCEquityFundMaxPercentage" , "PCMoneyMarketFundMinPercentage", "PCMoneyMarketFundMaxPercentage", "PCHedgeFundMinPercentage", "PCHedgeFundMaxPercentage",
        "PCCommodityFundMinPercentage", "PCCommodityFundMaxPercentage", "PCPrivateEquityFundMinPercentage", "PCPrivateEquityFundMaxPercentage", "PCRealStateFundMinPercentage", "PCRealStateFundMaxPercentage", "PCCashMinPercentage", "PCCashMaxPercentage",
        "PCFirstISINPercentage"};
        /// <summary>
        /// Category name prefixes. For example, "PCBond" expands to "PCBondMinPercentage" and
        /// "PCBondMaxPercentage".
        /// </summary>
        private readonly string[] assetCategories = new[] { "PCBond", "PCEquities", "PCBondsFund", "PCEquityFund", "PCMoneyMarketFund", "PCHedgeFund", "PCCommodityFund", "PCPrivateEquityFund", "PCRealStateFund", "PCCash" };
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            List<ValidationFailure> failures = new List<ValidationFailure>();
            counter = 0;
            foreach (string field in textFields)
            {
                string textValue = (string)JsonHelpers.GetValue<string>(entity, field);

                if (!string.IsNullOrEmpty(textValue))
                {
                    if (!ValidatorHelpers.IsTextLengthValid(textValue))
                    {
                        failures.Add(new ValidationFailure(field, "Maximum character exceeded."));
                    }
                }
            }

            foreach (string field in pecentFields)
            {
                string percent = (string)JsonHelpers.GetValue<string>(entity, field);

                if (!string.IsNullOrEmpty(percent))
                {
                    if (!ValidatorHelpers.IsPercentValue(percent))
                    {
                        failures.Add(new ValidationFailure(field, "Percent should be 0 to 100."));
                    }

                    if (!ValidatorHelpers.IsNumberLengthValid(percent))
                    {
                        failures.Add(new ValidationFailure(field, "Maximum digit exceeded."));
                    }
                }
            }

            foreach (string field in assetCategories)
            {
                string minPercentage = (string)JsonHelpers.GetValue<string>(entity, field + "MinPercentage");
                string maxPercentage = (string)JsonHelpers.GetValue<string>(entity, field + "MaxPercentage");

                // Both ends must be non-blank. A category with only a minimum filled does not
                // count. The values are not compared or validated here, so a category with
                // out-of-range percentages still counts.
                if (!string.IsNullOrEmpty(minPercentage) && !string.IsNullOrEmpty(maxPercentage))
                {
                    counter++;
                }
            }
            // No complete category at all adds a single failure under the property name "Pecent
            // Fields".
            if (counter == 0)
            {
                failures.Add(new ValidationFailure("Pecent Fields", "Please fill at least one asset catagory."));
            }

            return new ValidationResult(failures);
        }
    }
}
