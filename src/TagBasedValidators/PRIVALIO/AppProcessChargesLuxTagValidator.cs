/*
 * Checks that a record carries a non-empty, length-valid text value for each of a fixed set of
 * charge, allocation-range, currency, ISIN and investment fields, read by exact key from the
 * entity. IsSatisfiedby reads every value up front, then runs one check per field in a fixed
 * order, adding a failure named after that field's key whenever the check fails. Two fields are
 * required only when another field holds an exact trigger value: PCother when PCcurrencyType is
 * "OTHER", and PCFirstISINNumberAddAnother2 when PCFirstISINNumberAddAnother is "YES". No check
 * stops the others, so a single call reports every problem at once.
 */
using System.Collections.Generic;
using FluentValidation.Results;
using Selise.Ecap.Entity;
using Selise.Ecap.TagValidator;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators.TagBasedValidators.PRIVALIO
{
    /// <summary>
    /// Holds no state of its own, so one instance can check any number of entities one after
    /// another; all input comes from the entity passed to IsSatisfiedby.
    /// </summary>
    public class AppProcessChargesLuxTagValidator : ITagSpecificValidator
    {
        /// <summary>
        /// Builds a ValidationResult from every failure gathered; with no failures the list is
        /// empty, and FluentValidation then treats the result as valid. The method returns no early
        /// result, so a record missing every field yields one failure per unconditional field, plus
        /// none for the two conditional ones unless their trigger values are present.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            // Collects failures in the order the checks below run; callers that show errors in
            // sequence see them in this field order.
            var validationFailure = new List<ValidationFailure>();

            // Every value is read as a string by key, so numeric-looking fields such as
            // percentages are only checked as text here; nothing compares a min with its max or
            // parses a number.
            var pcfinancialManagementChargePercentage = entity.GetValue<string>("PCFinancialManagementChargePercentage");
            var pccustodyChargePercentage = entity.GetValue<string>("PCCustodyChargePercentage");
            var pcallInFee = entity.GetValue<string>("PCAllInFee");
            var pcspecificInstruction = entity.GetValue<string>("PCSpecificInstruction");
            // The key uses a lowercase c after PC, and the failure below repeats that exact
            // spelling; both must change together or the error will attach to a different property
            // name.
            var pccurrencyType = entity.GetValue<string>("PCcurrencyType");
            // Read even when it is not needed; it only matters when the currency type equals
            // "OTHER".
            var pcother = entity.GetValue<string>("PCother");
            var pcBondMinPercentage = entity.GetValue<string>("PCBondMinPercentage");
            var pcBondMaxPercentage = entity.GetValue<string>("PCBondMaxPercentage");
            var pcEquitiesMinPercentage = entity.GetValue<string>("PCEquitiesMinPercentage");
            var pcEquitiesMaxPercentage = entity.GetValue<string>("PCEquitiesMaxPercentage");
            var pcBondsFundMinPercentage = entity.GetValue<string>("PCBondsFundMinPercentage");
            var pcBondsFundMaxPercentage = entity.GetValue<string>("PCBondsFundMaxPercentage");
            var pcEquityfundMinPercentage = entity.GetValue<string>("PCEquityFundMinPercentage");
            var pcEquityfundMaxPercentage = entity.GetValue<string>("PCEquityFundMaxPercentage");
            var pcMoneyMarketFundMinPercentage = entity.GetValue<string>("PCMoneyMarketFundMinPercentage");
            var pcMoneyMarketFundMaxPercentage = entity.GetValue<string>("PCMoneyMarketFundMaxPercentage");
            var pcHedgeFundMinPercentage = entity.GetValue<string>("PCHedgeFundMinPercentage");
            var pcHedgeFundMaxPercentage = entity.GetValue<string>("PCHedgeFundMaxPercentage");
            var pcCommodityfundMinPercentage = entity.GetValue<string>("PCCommodityFundMinPercentage");
            var pcCommodityfundMaxPercentage = entity.GetValue<string>("PCCommodityFundMaxPercentage");
            var pcPrivateEquityfundMinPercentage = entity.GetValue<string>("PCPrivateEquityFundMinPercentage");
            var pcPrivateEquityfundMaxPercentage = entity.GetValue<string>("PCPrivateEquityFundMaxPercentage");
            var pcRealStatefundMinPercentage = entity.GetValue<string>("PCRealStateFundMinPercentage");
            var pcRealStatefundMaxPercentage = entity.GetValue<string>("PCRealStateFundMaxPercentage");
            var pccashMinPercentage = entity.GetValue<string>("PCCashMinPercentage");
            var pccashMaxPercentage = entity.GetValue<string>("PCCashMaxPercentage");
            var pcfirstISINNumberAddAnother = entity.GetValue<string>("PCFirstISINNumberAddAnother");
            // Only checked when the previous value is exactly "YES"; otherwise it may be missing
            // without any failure.
            var pcfirstISINNumberAddAnother2 = entity.GetValue<string>("PCFirstISINNumberAddAnother2");
            // The local name differs from the key; the failure for this value is reported under
            // the key AddAnotherDedicatedFund, not under the local name.
            var additionalFundISINCodes = entity.GetValue<string>("AddAnotherDedicatedFund");
            var pcdoesTheInvestment = entity.GetValue<string>("PCDoesTheInvestment");

            // IsNullOrEmpty is evaluated first and short-circuits, so IsTextLengthValid is never
            // handed null or an empty string; a whitespace-only value is not empty and goes on to
            // the length check.
            if (string.IsNullOrEmpty(pcfinancialManagementChargePercentage) || !ValidatorHelpers.IsTextLengthValid(pcfinancialManagementChargePercentage))
            {
                // Every failure carries the same generic message, so the property name is the only
                // thing that tells callers which field failed.
                validationFailure.Add(new ValidationFailure("PCFinancialManagementChargePercentage",
                     "Validation failed."));
            }

            if (string.IsNullOrEmpty(pccustodyChargePercentage) || !ValidatorHelpers.IsTextLengthValid(pccustodyChargePercentage))
            {
                validationFailure.Add(new ValidationFailure("PCCustodyChargePercentage",
                     "Validation failed."));
            }

            if (string.IsNullOrEmpty(pcallInFee) || !ValidatorHelpers.IsTextLengthValid(pcallInFee))
            {
                validationFailure.Add(new ValidationFailure("PCAllInFee",
                     "Validation failed."));
            }

            if (string.IsNullOrEmpty(pcspecificInstruction) || !ValidatorHelpers.IsTextLengthValid(pcspecificInstruction))
            {
                validationFailure.Add(new ValidationFailure("PCSpecificInstruction",
                     "Validation failed."));
            }

            if (string.IsNullOrEmpty(pccurrencyType) || !ValidatorHelpers.IsTextLengthValid(pccurrencyType))
            {
                validationFailure.Add(new ValidationFailure("PCcurrencyType",
                     "Validation failed."));
            }

            // Ordinal, case-sensitive comparison: "OTHER" triggers the nested check, while "Other"
            // or "other" does not. If the currency type is empty, it fails its own check above and
            // does not equal "OTHER", so only one failure is added and PCother is skipped.
            if (pccurrencyType == "OTHER")
            {
                // Example: PCcurrencyType "OTHER" with PCother null passes the currency check but
                // adds a PCother failure; with PCother filled and length-valid, neither field
                // fails.
                if (string.IsNullOrEmpty(pcother) || !ValidatorHelpers.IsTextLengthValid(pcother))
                {
                    validationFailure.Add(new ValidationFailure("PCother",
                         "Validation failed."));
                }
            }

            // From here through the cash maximum, each min and max percentage is checked on its
            // own with the same required-and-length rule; a missing max does not suppress the
            // check on its min or the other way round.
            if (string.IsNullOrEmpty(pcBondMinPercentage) || !ValidatorHelpers.IsTextLengthValid(pcBondMinPercentage))
            {
                validationFailure.Add(new ValidationFailure("PCBondMinPercentage",
                     "Validation failed."));
            }

            if (string.IsNullOrEmpty(pcBondMaxPercentage) || !ValidatorHelpers.IsTextLengthValid(pcBondMaxPercentage))
            {
                validationFailure.Add(new ValidationFailure("PCBondMaxPercentage",
                     "Validation failed."));
            }

            if (string.IsNullOrEmpty(pcEquitiesMinPercentage) || !ValidatorHelpers.IsTextLengthValid(pcEquitiesMinPercentage))
            {
                validationFailure.Add(new ValidationFailure("PCEquitiesMinPercentage",
                     "Validation failed."));
            }


            if (string.IsNullOrEmpty(pcEquitiesMaxPercentage) || !ValidatorHelpers.IsTextLengthValid(pcEquitiesMaxPercentage))
            {
                validationFailure.Add(new ValidationFailure("PCEquitiesMaxPercentage",
                     "Validation failed."));
            }

            // Fund allocation ranges follow the same pattern; the failure names use FundMin or
            // FundMax with a capital F even where the local variable spells it fund.
            if (string.IsNullOrEmpty(pcBondsFundMinPercentage) || !ValidatorHelpers.IsTextLengthValid(pcBondsFundMinPercentage))
            {
                validationFailure.Add(new ValidationFailure("PCBondsFundMinPercentage",
                     "Validation failed."));
            }

            if (string.IsNullOrEmpty(pcBondsFundMaxPercentage) || !ValidatorHelpers.IsTextLengthValid(pcBondsFundMaxPercentage))
            {
                validationFailure.Add(new ValidationFailure("PCBondsFundMaxPercentage",
                     "Validation failed."));
            }

            if (string.IsNullOrEmpty(pcEquityfundMinPercentage) || !ValidatorHelpers.IsTextLengthValid(pcEquityfundMinPercentage))
            {
                validationFailure.Add(new ValidationFailure("PCEquityFundMinPercentage",
                     "Validation failed."));
            }

            if (string.IsNullOrEmpty(pcEquityfundMaxPercentage) || !ValidatorHelpers.IsTextLengthValid(pcEquityfundMaxPercentage))
            {
                validationFailure.Add(new ValidationFailure("PCEquityFundMaxPercentage",
                     "Validation failed."));
            }

            if (string.IsNullOrEmpty(pcMoneyMarketFundMinPercentage) || !ValidatorHelpers.IsTextLengthValid(pcMoneyMarketFundMinPercentage))
            {
                validationFailure.Add(new ValidationFailure("PCMoneyMarketFundMinPercentage",
                     "Validation failed."));
            }

            if (string.IsNullOrEmpty(pcMoneyMarketFundMaxPercentage) || !ValidatorHelpers.IsTextLengthValid(pcMoneyMarketFundMaxPercentage))
            {
                validationFailure.Add(new ValidationFailure("PCMoneyMarketFundMaxPercentage",
                     "Validation failed."));
            }

            if (string.IsNullOrEmpty(pcHedgeFundMinPercentage) || !ValidatorHelpers.IsTextLengthValid(pcHedgeFundMinPercentage))
            {
                validationFailure.Add(new ValidationFailure("PCHedgeFundMinPercentage",
                     "Validation failed."));
            }

            if (string.IsNullOrEmpty(pcHedgeFundMaxPercentage) || !ValidatorHelpers.IsTextLengthValid(pcHedgeFundMaxPercentage))
            {
                validationFailure.Add(new ValidationFailure("PCHedgeFundMaxPercentage",
                     "Validation failed."));
            }

            if (string.IsNullOrEmpty(pcCommodityfundMinPercentage) || !ValidatorHelpers.IsTextLengthValid(pcCommodityfundMinPercentage))
            {
                validationFailure.Add(new ValidationFailure("PCCommodityFundMinPercentage",
                     "Validation failed."));
            }

            if (string.IsNullOrEmpty(pcCommodityfundMaxPercentage) || !ValidatorHelpers.IsTextLengthValid(pcCommodityfundMaxPercentage))
            {
                validationFailure.Add(new ValidationFailure("PCCommodityFundMaxPercentage",
                     "Validation failed."));
            }

            if (string.IsNullOrEmpty(pcPrivateEquityfundMinPercentage) || !ValidatorHelpers.IsTextLengthValid(pcPrivateEquityfundMinPercentage))
            {
                validationFailure.Add(new ValidationFailure("PCPrivateEquityFundMinPercentage",
                     "Validation failed."));
            }

            if (string.IsNullOrEmpty(pcPrivateEquityfundMaxPercentage) || !ValidatorHelpers.IsTextLengthValid(pcPrivateEquityfundMaxPercentage))
            {
                validationFailure.Add(new ValidationFailure("PCPrivateEquityFundMaxPercentage",
                     "Validation failed."));
            }

            // The key and failure name spell RealState as shown; renaming it on one side only
            // would stop the entity value from being found and always add a failure.
            if (string.IsNullOrEmpty(pcRealStatefundMinPercentage) || !ValidatorHelpers.IsTextLengthValid(pcRealStatefundMinPercentage))
            {
                validationFailure.Add(new ValidationFailure("PCRealStateFundMinPercentage",
                     "Validation failed."));
            }

            if (string.IsNullOrEmpty(pcRealStatefundMaxPercentage) || !ValidatorHelpers.IsTextLengthValid(pcRealStatefundMaxPercentage))
            {
                validationFailure.Add(new ValidationFailure("PCRealStateFundMaxPercentage",
                     "Validation failed."));
            }

            if (string.IsNullOrEmpty(pccashMinPercentage) || !ValidatorHelpers.IsTextLengthValid(pccashMinPercentage))
            {
                validationFailure.Add(new ValidationFailure("PCCashMinPercentage",
                     "Validation failed."));
            }

            if (string.IsNullOrEmpty(pccashMaxPercentage) || !ValidatorHelpers.IsTextLengthValid(pccashMaxPercentage))
            {
                validationFailure.Add(new ValidationFailure("PCCashMaxPercentage",
                     "Validation failed."));
            }

            // This value is both required and used as the trigger below, so an empty value adds
            // its own failure and, not being "YES", leaves PCFirstISINNumberAddAnother2 unchecked.
            if (string.IsNullOrEmpty(pcfirstISINNumberAddAnother) || !ValidatorHelpers.IsTextLengthValid(pcfirstISINNumberAddAnother))
            {
                validationFailure.Add(new ValidationFailure("PCFirstISINNumberAddAnother",
                     "Validation failed."));
            }

            // Exact, case-sensitive match on "YES"; any other value, including "Yes", skips the
            // nested check entirely.
            if (pcfirstISINNumberAddAnother == "YES")
            {
                if (string.IsNullOrEmpty(pcfirstISINNumberAddAnother2) || !ValidatorHelpers.IsTextLengthValid(pcfirstISINNumberAddAnother2))
                {
                    validationFailure.Add(new ValidationFailure("PCFirstISINNumberAddAnother2",
                         "Validation failed."));
                }
            }

            // Required unconditionally, unlike PCFirstISINNumberAddAnother2: it is checked
            // whatever the ISIN trigger value is.
            if (string.IsNullOrEmpty(additionalFundISINCodes) || !ValidatorHelpers.IsTextLengthValid(additionalFundISINCodes))
            {
                validationFailure.Add(new ValidationFailure("AddAnotherDedicatedFund",
                     "Validation failed."));
            }

            // The last check; its failure, if any, is always the final entry in the list.
            if (string.IsNullOrEmpty(pcdoesTheInvestment) || !ValidatorHelpers.IsTextLengthValid(pcdoesTheInvestment))
            {
                validationFailure.Add(new ValidationFailure("PCDoesTheInvestment",
                     "Validation failed."));
            }
            // Wraps the collected list into the result handed back to the caller; an empty list
            // here is the only way the entity is reported as satisfying this validator.
            return new ValidationResult(validationFailure);
        }


    }
}
