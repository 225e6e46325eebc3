/*
 * Validates the investment objectives questionnaire of an entity by requiring each answer to match
 * one entry of a fixed list of allowed codes. Two answers open follow-up fields, both checked
 * under the text length rule. "OTHER" for the investment objective requires its free-text value,
 * and "YES" for investment restrictions requires the restrictions text. The remaining answers are
 * checked by list membership only.
 */
using System;
using System.Collections.Generic;
using FluentValidation.Results;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.TagValidator;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators.TagBasedValidators.PRIVALIO
{
    public class SwAppProcessInvestmentObjectivesTagValidator : ITagSpecificValidator
    {
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            var errorList = new List<ValidationFailure>();
            string OIObjectInvestment = JsonHelpers.GetValue<string>(entity, "OIObjectInvestment");
            string OIObjectInvestmentOtherValue = JsonHelpers.GetValue<string>(entity, "OIObjectInvestmentOtherValue");
            string OIInvestmentRestrictions = JsonHelpers.GetValue<string>(entity, "OIInvestmentRestrictions");
            string OIInvestmentRestrictionsOtherValue = JsonHelpers.GetValue<string>(entity, "OIInvestmentRestrictionsOtherValue");
            string OIInvestmentHorizon = JsonHelpers.GetValue<string>(entity, "OIInvestmentHorizon");
            string OIRiskTolerance = JsonHelpers.GetValue<string>(entity, "OIRiskTolerance");
            string OIMaximumRealisedLoss = JsonHelpers.GetValue<string>(entity, "OIMaximumRealisedLoss");
            string OIPolicyholderReact = JsonHelpers.GetValue<string>(entity, "OIPolicyholderReact");



            // Each list used below is compared through Contains with ordinal, case-sensitive
            // equality, so codes must match exactly as written, including their mixed casing. An
            // empty or null answer is in none of these lists and always fails.
            var RestrictInvestmentList = new List<string> { "YES", "NO" };
            var regularPayMentList = new List<string> { "Yes", "No" };
            var limitOnInvestmentList = new List<string> { "yes", "no" };
            var objectiveInvestmentList = new List<string> { "CAPITAL_PRESERVATION", "BALANCED_GROWTH", "DYNAMIC_GROWTH", "OTHER" };
            var investmentHorizonList = new List<string> { "Less_Than_One_Year", "1_4_YEARS", "4_10_YEARS", "MORE_THAN_10_YEARS" };
            var riskToleranceList = new List<string> { "A", "B", "C", "D", "E" };
            var maximumLostList = new List<string> { "LESS_THAN_5", "sixToTen", "EevenToTwenty", "GREATER_THAN_20" };
            var policyReactsList = new List<string> { "Immediate", "WouldWait", "AcceptLoss", "WouldIncrease" };

            if (!objectiveInvestmentList.Contains(OIObjectInvestment))
            {
                errorList.Add(new ValidationFailure("OIObjectInvestment", "Validation failed."));
            }

            // The follow-up is keyed on the exact code "OTHER"; the other three objective codes
            // leave OIObjectInvestmentOtherValue unchecked even if it holds text.
            if (OIObjectInvestment == "OTHER")
            {
                if (string.IsNullOrEmpty(OIObjectInvestmentOtherValue) || !ValidatorHelpers.IsTextLengthValid(OIObjectInvestmentOtherValue))
                {
                    errorList.Add(new ValidationFailure("OIObjectInvestmentOtherValue", "Validation failed."));
                }
            }

            if (!RestrictInvestmentList.Contains(OIInvestmentRestrictions))
            {
                errorList.Add(new ValidationFailure("OIInvestmentRestrictions", "Validation failed."));
            }

            // Example: "YES" with an empty restrictions text adds an
            // OIInvestmentRestrictionsOtherValue failure, and "NO" skips it. "yes" fails the
            // membership check above and also skips it.
            if (OIInvestmentRestrictions == "YES")
            {
                if (string.IsNullOrEmpty(OIInvestmentRestrictionsOtherValue) || !ValidatorHelpers.IsTextLengthValid(OIInvestmentRestrictionsOtherValue))
                {
                    errorList.Add(new ValidationFailure("OIInvestmentRestrictionsOtherValue", "Validation failed."));
                }
            }

            if (!investmentHorizonList.Contains(OIInvestmentHorizon))
            {
                errorList.Add(new ValidationFailure("OIInvestmentHorizon", "Validation failed."));
            }
            // Only the five single letters listed are accepted; lower-case "a" fails.
            if (!riskToleranceList.Contains(OIRiskTolerance))
            {
                errorList.Add(new ValidationFailure("OIRiskTolerance", "Validation failed."));
            }
            if (!maximumLostList.Contains(OIMaximumRealisedLoss))
            {
                errorList.Add(new ValidationFailure("OIMaximumRealisedLoss", "Validation failed."));
            }

            // Like the horizon, risk and loss answers, this is a membership test only; no length
            // helper is applied.
            if (!policyReactsList.Contains(OIPolicyholderReact))
            {
                errorList.Add(new ValidationFailure("OIPolicyholderReact", "Validation failed."));
            }

            // Failures appear in the order the answers were checked, one per failing field.
            return new ValidationResult(errorList);
        }
    }
}
