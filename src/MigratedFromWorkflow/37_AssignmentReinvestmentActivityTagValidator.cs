/*
 * Validates reinvestment amounts, but only when the reinvestment type is "INDICATED". Three
 * independent sections follow: the dedicated funds, a combined external/internal fund value, and
 * one further fund value. Each is checked only when its status flag is true. Within a section, a
 * mode string picks the check: "PERCENT" requires a percentage, "AMOUNT" requires a positive
 * value, and both modes apply the digit-length limit. Blank values are not reported, and all
 * failures go into one FluentValidation result.
 */
using FluentValidation.Results;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.TagValidator;
using System.Collections.Generic;
using TagValidators.Helpers;
namespace TagValidators.MigratedFromWorkflow.AssignmentDonationAndPledge
{
    public class AssignmentReinvestmentActivityTagValidator : ITagSpecificValidator
    {
        /// <summary>
        /// The four dedicated fund value keys, all checked under the same mode.
        /// </summary>
        private readonly string[] dedicatedFunds = new[] {"FirstDedicatedFundValue", "SecondDedicatedFundValue", "ThirdDedicatedFundValue",
			"FourthDedicatedFundValue"
		};

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            List<ValidationFailure> failures = new List<ValidationFailure>();

            string reinvestmentType = (string)JsonHelpers.GetValue<string>(entity, "ReinvestmentType");

            // Any other type, including null, returns a valid result without reading the rest of
            // the entity.
            if (reinvestmentType == "INDICATED")
            {
                bool oneOrMoreDedicatedFundStatus = (bool)JsonHelpers.GetValue<bool>(entity, "OneOrMoreDedicatedFundStatus");

                if (oneOrMoreDedicatedFundStatus)
                {
                    // A mode that is neither "PERCENT" nor "AMOUNT" leaves the fund values
                    // unchecked.
                    string dedicatedFundAmountOrPercent = (string)JsonHelpers.GetValue<string>(entity, "DedicatedFundAmountOrPercent");

                    if (dedicatedFundAmountOrPercent == "PERCENT")
                    {
                        foreach (var dedicatedFund in dedicatedFunds)
                        {
                            string dedicatedFundValue = (string)JsonHelpers.GetValue<string>(entity, dedicatedFund);

                            if (!string.IsNullOrEmpty(dedicatedFundValue))
                            {
                                // The two checks are joined with ||, so a value gets at most one
                                // generic "<key> is invalid" failure whichever check fails. If the
                                // range check fails, the length check is not called.
                                if (!ValidatorHelpers.IsPercentValue(dedicatedFundValue) || !ValidatorHelpers.IsNumberLengthValid(dedicatedFundValue))
                                {
                                    failures.Add(new ValidationFailure(dedicatedFund, dedicatedFund + " is invalid"));
                                }
                            }
                        }
                    }

                    if (dedicatedFundAmountOrPercent == "AMOUNT")
                    {
                        foreach (var dedicatedFund in dedicatedFunds)
                        {
                            string dedicatedFundValue = (string)JsonHelpers.GetValue<string>(entity, dedicatedFund);

                            if (!string.IsNullOrEmpty(dedicatedFundValue))
                            {
                                // Same single-failure rule as the percent branch, with a
                                // positive-value check in place of the range check.
                                if (!ValidatorHelpers.IsPositiveValue(dedicatedFundValue) || !ValidatorHelpers.IsNumberLengthValid(dedicatedFundValue))
                                {
                                    failures.Add(new ValidationFailure(dedicatedFund, dedicatedFund + " is invalid"));
                                }
                            }
                        }
                    }
                }

                // Read and checked whatever the dedicated-fund flag was, so both sections can add
                // failures in the same call.
                bool externalAndInternalFundStatus = (bool)JsonHelpers.GetValue<bool>(entity, "ExternalAndInternalFundStatus");

                if (externalAndInternalFundStatus)
                {
                    string externalAndInternalFundAmountOrPercent = (string)JsonHelpers.GetValue<string>(entity, "ExternalAndInternalFundAmountOrPercent");

                    if (externalAndInternalFundAmountOrPercent == "PERCENT")
                    {
                        // The value key is the same in both modes. Only the check applied to it
                        // changes.
                        string externalAndInternalFundValue = (string)JsonHelpers.GetValue<string>(entity, "ExternalAndInternalFundValue");

                        if (!string.IsNullOrEmpty(externalAndInternalFundValue))
                        {
                            if (!ValidatorHelpers.IsPercentValue(externalAndInternalFundValue) || !ValidatorHelpers.IsNumberLengthValid(externalAndInternalFundValue))
                            {
                                failures.Add(new ValidationFailure("ExternalAndInternalFundValue", "ExternalAndInternalFundValue is invalid"));
                            }
                        }
                    }

                    if (externalAndInternalFundAmountOrPercent == "AMOUNT")
                    {
                        string externalAndInternalFundValue = (string)JsonHelpers.GetValue<string>(entity, "ExternalAndInternalFundValue");

                        if (!string.IsNullOrEmpty(externalAndInternalFundValue))
                        {
                            if (!ValidatorHelpers.IsPositiveValue(externalAndInternalFundValue) || !ValidatorHelpers.IsNumberLengthValid(externalAndInternalFundValue))
                            {
                                failures.Add(new ValidationFailure("ExternalAndInternalFundValue", "ExternalAndInternalFundValue is invalid"));
                            }
                        }
                    }
                }

                // Independent of the two sections above, with the same mode-driven rules for a
                // single value.
                bool evbeRoEuroSecureStatus = (bool)JsonHelpers.GetValue<bool>(entity, "EvbeRoEuroSecureStatus");

                if (evbeRoEuroSecureStatus)
                {
                    string evbeRoEuroSecureAmountOrPercent = (string)JsonHelpers.GetValue<string>(entity, "EvbeRoEuroSecureAmountOrPercent");

                    if (evbeRoEuroSecureAmountOrPercent == "PERCENT")
                    {
                        string evbeRoEuroSecureValue = (string)JsonHelpers.GetValue<string>(entity, "EvbeRoEuroSecureValue");

                        if (!string.IsNullOrEmpty(evbeRoEuroSecureValue))
                        {
                            if (!ValidatorHelpers.IsPercentValue(evbeRoEuroSecureValue) || !ValidatorHelpers.IsNumberLengthValid(evbeRoEuroSecureValue))
                            {
                                failures.Add(new ValidationFailure("EvbeRoEuroSecureValue", "EvbeRoEuroSecureValue is invalid"));
                            }
                        }
                    }

                    if (evbeRoEuroSecureAmountOrPercent == "AMOUNT")
                    {
                        string evbeRoEuroSecureValue = (string)JsonHelpers.GetValue<string>(entity, "EvbeRoEuroSecureValue");

                        if (!string.IsNullOrEmpty(evbeRoEuroSecureValue))
                        {
                            // As in the other sections, a failed positive check or a failed length
                            // check adds one "is invalid" failure under the value key.
                            if (!ValidatorHelpers.IsPositiveValue(evbeRoEuroSecureValue) || !ValidatorHelpers.IsNumberLengthValid(evbeRoEuroSecureValue))
                            {
                                failures.Add(new ValidationFailure("EvbeRoEuroSecureValue", "EvbeRoEuroSecureValue is invalid"));
                            }
                        }
                    }
                }
            }
            return new ValidationResult(failures);
        }
    }
}
