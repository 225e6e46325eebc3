/*
 * Validates reinvestment amounts only when ReinvestmentType is INDICATED; any other type returns
 * an empty result. Three groups are checked, and each is switched on by its own boolean flag: the
 * four dedicated fund values, the combined external and internal fund value, and the EvbeRo
 * euro-secure value. Each group reads its own PERCENT or AMOUNT mode string. A non-empty value
 * must pass IsPercentValue or IsPositiveValue, depending on the mode, and must pass
 * IsNumberLengthValid in both modes. Failures from all groups go into one list.
 */
using System.Collections.Generic;
using FluentValidation.Results;
using Selise.Ecap.Entity;
using Selise.Ecap.Entity.Models;
using Selise.Ecap.SimpleLogger.Contracts;
using Selise.Ecap.TagValidator;

namespace TagValidators.MigratedFromWorkflow.SwitchWorkflow
{
    public class SwitchReinvestmentAsIndicatedHereAfterActivityTagValidator : ITagSpecificValidator
    {
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            var validationList = new List<ValidationFailure>();

            var reinvestmentType = JsonHelpers.GetValue<string>(entity, "ReinvestmentType");
            // The comparison is case-sensitive, so a lower-case indicated, or a null, skips every
            // check.
            if (reinvestmentType == "INDICATED")
            {
                // Only a true flag enters the dedicated fund group.
                var fundDedicated = JsonHelpers.GetValue<bool>(entity, "FundDedicated");
                if (fundDedicated == true)
                {
                    var DedicatedFundAmountOrPercent = JsonHelpers.GetValue<string>(entity, "DedicatedFundAmountOrPercent");
                    // PERCENT and AMOUNT are two separate ifs, so a mode matching neither leaves
                    // the fund values unchecked.
                    if (DedicatedFundAmountOrPercent == "PERCENT")
                    {
                        foreach (var fund in dedicatedFunds)
                        {
                            var data = JsonHelpers.GetValue<string>(entity, fund);
                            if (!string.IsNullOrEmpty(data))
                            {
                                // The helpers are joined with OR, so a value failing one or both
                                // checks adds a single failure under the fund key.
                                if (!ValidatorHelpers.IsPercentValue(data) ||
                                    !ValidatorHelpers.IsNumberLengthValid(data))
                                    validationList.Add(new ValidationFailure(fund, fund + " is invalid"));

                            }
                        }
                    }
                    // The AMOUNT branch loops over the same four keys as PERCENT and swaps only
                    // the range rule for IsPositiveValue.
                    if (DedicatedFundAmountOrPercent == "AMOUNT")
                    {
                        foreach (var fund in dedicatedFunds)
                        {
                            var data = JsonHelpers.GetValue<string>(entity, fund);
                            if (!string.IsNullOrEmpty(data))
                            {
                                if (!ValidatorHelpers.IsPositiveValue(data) ||
                                    !ValidatorHelpers.IsNumberLengthValid(data))
                                    validationList.Add(new ValidationFailure(fund, fund + " is invalid"));
                            }
                        }
                    }
                }

                // This flag is read whatever the dedicated result was. The groups are independent,
                // so one call can report failures from all three.
                var fundExternalInternal = JsonHelpers.GetValue<bool>(entity, "FundExternalInternal");
                if (fundExternalInternal == true)
                {
                    var ExternalAndInternalFundAmountOrPercent = JsonHelpers.GetValue<string>(entity, "ExternalAndInternalFundAmountOrPercent");
                    if (ExternalAndInternalFundAmountOrPercent == "PERCENT")
                    {

                        // Both modes read the same ExternalAndInternalFundValue key; only the rule
                        // applied to it differs.
                        var data = JsonHelpers.GetValue<string>(entity, "ExternalAndInternalFundValue");
                        if (!string.IsNullOrEmpty(data))
                        {
                            if (!ValidatorHelpers.IsPercentValue(data) ||
                                !ValidatorHelpers.IsNumberLengthValid(data))
                                validationList.Add(new ValidationFailure("ExternalAndInternalFundValue",
                                    "ExternalAndInternalFundValue is invalid"));
                        }

                    }
                    if (ExternalAndInternalFundAmountOrPercent == "AMOUNT")
                    {

                        var data = JsonHelpers.GetValue<string>(entity, "ExternalAndInternalFundValue");
                        if (!string.IsNullOrEmpty(data))
                        {
                            if (!ValidatorHelpers.IsPositiveValue(data) ||
                                !ValidatorHelpers.IsNumberLengthValid(data))
                                validationList.Add(new ValidationFailure("ExternalAndInternalFundValue",
                                    "ExternalAndInternalFundValue is invalid"));
                        }

                    }
                }

                // The third group follows the same pattern, keyed on the FundEvbeRo flag and the
                // EvbeRoEuroSecureAmountOrPercent mode.
                var fundEvbeRo = JsonHelpers.GetValue<bool>(entity, "FundEvbeRo");
                if (fundEvbeRo == true)
                {
                    var EvbeRoEuroSecureAmountOrPercent = JsonHelpers.GetValue<string>(entity, "EvbeRoEuroSecureAmountOrPercent");
                    if (EvbeRoEuroSecureAmountOrPercent == "PERCENT")
                    {

                        // For example, with PERCENT mode, a value that IsPercentValue rejects adds
                        // one EvbeRoEuroSecureValue failure.
                        var data = JsonHelpers.GetValue<string>(entity, "EvbeRoEuroSecureValue");
                        if (!string.IsNullOrEmpty(data))
                        {
                            if (!ValidatorHelpers.IsPercentValue(data) ||
                                !ValidatorHelpers.IsNumberLengthValid(data))
                                validationList.Add(new ValidationFailure("EvbeRoEuroSecureValue",
                                    "EvbeRoEuroSecureValue is invalid"));
                        }

                    }

                    if (EvbeRoEuroSecureAmountOrPercent == "AMOUNT")
                    {

                        var data = JsonHelpers.GetValue<string>(entity, "EvbeRoEuroSecureValue");
                        if (!string.IsNullOrEmpty(data))
                        {
                            if (!ValidatorHelpers.IsPositiveValue(data) ||
                                !ValidatorHelpers.IsNumberLengthValid(data))
                                validationList.Add(new ValidationFailure("EvbeRoEuroSecureValue",
                                    "EvbeRoEuroSecureValue is invalid"));
                        }
                    }
                }
            }
            return new ValidationResult(validationList);
        }
        /// <summary>
        /// Each entry serves both as the lookup key and as the failure property name.
        /// </summary>
        readonly string[] dedicatedFunds = { "FirstDedicatedFundValue", "SecondDedicatedFundValue", "ThirdDedicatedFundValue", "FourthDedicatedFundValue" };
    }
}
