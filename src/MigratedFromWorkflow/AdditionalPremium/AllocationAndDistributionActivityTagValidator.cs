/*
 * Validates fund allocation values for an entity in three independent groups: four dedicated
 * funds, the external-and-internal fund, and the EvbeRo euro secure fund. Each group is examined
 * only when its status flag reads true, and its PercentOrAmount selector then picks the rule:
 * PERCENT values must pass the percent check, AMOUNT values must be positive, and both must pass
 * the number-length check. Empty values are skipped, and failures from all groups go into one
 * ValidationResult.
 */
using FluentValidation.Results;
using Selise.Ecap.Entity;
using Selise.Ecap.TagValidator;


using System.Collections.Generic;

namespace TagValidators.MigratedFromWorkflow.AdditionalPremium
{
    public class AllocationAndDistributionActivityTagValidator : ITagSpecificValidator
    {
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            var validationFailures = new List<ValidationFailure>();


            // When this flag is false, none of the four dedicated fund values are looked at,
            // whatever they contain.
            var dedicatedFundsStatus = JsonHelpers.GetValue<bool>(entity, "OneOrMoreDedicatedFundStatus");
            if (dedicatedFundsStatus)
            {
                var percentOrAmount = JsonHelpers.GetValue<string>(entity, "OneOrMoreDedicatedFundPercentOrAmount");
                // The selector is compared with exact, case-sensitive strings; any other value,
                // including null, leaves the fund values unchecked.
                if (percentOrAmount == "PERCENT")
                {
                    foreach (var field in dedicatedFunds)
                    {
                        var value = JsonHelpers.GetValue<string>(entity, field);
                        if (!string.IsNullOrEmpty(value))
                        {
                            // Both checks share one message, so a value failing either or both
                            // adds exactly one failure, keyed by the field name; if the percent
                            // check fails, the length check is not evaluated.
                            if (!ValidatorHelpers.IsPercentValue(value) || !ValidatorHelpers.IsNumberLengthValid(value))
                            {
                                validationFailures.Add(new ValidationFailure(field, field + " is invalid"));
                            }
                        }
                    }

                }
                // The two selector strings differ, so at most one of these branches runs even
                // though this is a separate if rather than an else.
                if (percentOrAmount == "AMOUNT")
                {
                    foreach (var field in dedicatedFunds)
                    {
                        var value = JsonHelpers.GetValue<string>(entity, field);
                        if (!string.IsNullOrEmpty(value))
                        {
                            // Same single-failure pattern as the percent branch, with positivity
                            // in place of the percent check.
                            if (!ValidatorHelpers.IsPositiveValue(value) || !ValidatorHelpers.IsNumberLengthValid(value))
                            {
                                validationFailures.Add(new ValidationFailure(field, field + " is invalid"));
                            }
                        }
                    }
                }
            }

            // This group has a single value key, ExternalAndInternalFundValue, validated by the
            // same PERCENT and AMOUNT rules as the dedicated funds.
            var additionalFundStatus = JsonHelpers.GetValue<bool>(entity, "ExternalAndInternalFundStatus");
            if (additionalFundStatus)
            {
                var percentOrAmount = JsonHelpers.GetValue<string>(entity, "ExternalAndInternalFundPercentOrAmount");
                if (percentOrAmount == "PERCENT")
                {
                    var value = JsonHelpers.GetValue<string>(entity, "ExternalAndInternalFundValue");
                    if (!string.IsNullOrEmpty(value))
                    {
                        if (!ValidatorHelpers.IsPercentValue(value) || !ValidatorHelpers.IsNumberLengthValid(value))
                        {
                            validationFailures.Add(new ValidationFailure("ExternalAndInternalFundValue", "ExternalAndInternalFundValue is invalid"));
                        }
                    }
                }
                if (percentOrAmount == "AMOUNT")
                {
                    var value = JsonHelpers.GetValue<string>(entity, "ExternalAndInternalFundValue");
                    if (!string.IsNullOrEmpty(value))
                    {
                        if (!ValidatorHelpers.IsPositiveValue(value) || !ValidatorHelpers.IsNumberLengthValid(value))
                        {
                            validationFailures.Add(new ValidationFailure("ExternalAndInternalFundValue", "ExternalAndInternalFundValue is invalid"));
                        }
                    }
                }
            }

            // The euro secure group follows the same pattern with its own status, selector and
            // value keys.
            var evbeRoEuroSecureFundStatus = JsonHelpers.GetValue<bool>(entity, "EvbeRoEuroSecureStatus");
            if (evbeRoEuroSecureFundStatus)
            {
                var percentOrAmount = JsonHelpers.GetValue<string>(entity, "EvbeRoEuroSecurePercentOrAmount");
                if (percentOrAmount == "PERCENT")
                {
                    var value = JsonHelpers.GetValue<string>(entity, "EvbeRoEuroSecureValue");
                    if (!string.IsNullOrEmpty(value))
                    {
                        if (!ValidatorHelpers.IsPercentValue(value) || !ValidatorHelpers.IsNumberLengthValid(value))
                        {
                            validationFailures.Add(new ValidationFailure("EvbeRoEuroSecureValue", "EvbeRoEuroSecureValue is invalid"));
                        }
                    }
                }
                if (percentOrAmount == "AMOUNT")
                {
                    var value = JsonHelpers.GetValue<string>(entity, "EvbeRoEuroSecureValue");
                    if (!string.IsNullOrEmpty(value))
                    {
                        if (!ValidatorHelpers.IsPositiveValue(value) || !ValidatorHelpers.IsNumberLengthValid(value))
                        {
                            validationFailures.Add(new ValidationFailure("EvbeRoEuroSecureValue", "EvbeRoEuroSecureValue is invalid"));
                        }
                    }
                }
            }

            return new ValidationResult(validationFailures);
        }

        #region Non-Required Fields
        /// <summary>
        /// Keys of the four dedicated fund values; the same list drives both the PERCENT and AMOUNT
        /// branches, so a fund added here is covered by both.
        /// </summary>
        private readonly string[] dedicatedFunds =
        {
                "FirstDedicatedFundValue",
                "SecondDedicatedFundValue",
                "ThirdDedicatedFundValue",
                "FourthDedicatedFundValue"
            };

        #endregion

    }
}
