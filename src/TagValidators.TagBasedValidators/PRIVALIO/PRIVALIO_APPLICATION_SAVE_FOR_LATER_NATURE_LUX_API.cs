/*
 * Checks the save-for-later fields of one entity. IsSatisfiedby first reads every field it may
 * need with JsonHelpers.GetValue, then runs a fixed sequence of presence-and-length checks. Each
 * time a value is null, empty or rejected by ValidatorHelpers.IsTextLengthValid, it adds one
 * ValidationFailure named after that field. Some fields are checked on every call; others only
 * when a selector holds a given literal, such as the currency type, the other-purpose flag, either
 * advisory-fee type or the specific-instruction answer. No state is kept between calls, and all
 * failures are gathered rather than stopping at the first.
 */
namespace TagValidators.TagBasedValidators.PRIVALIO
{
    using FluentValidation.Results;
    using Dalsalix.Ecap.Entity;
    using Dalsalix.Ecap.TagValidator;
    using System.Collections.Generic;
    using TagValidators.MigratedFromWorkflow;

    /// <summary>
    /// Declares no fields of its own; all of its work happens in IsSatisfiedby, so each call
    /// depends only on the entity passed in.
    /// </summary>
    public class AppProcessNatureLuxTagValidator : ITagSpecificValidator
    {
        /// <summary>
        /// Builds its result from every failure found. In FluentValidation a ValidationResult with
        /// an empty failure list reports IsValid as true, so an entity passes only when none of the
        /// checks below add a failure.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            // Failures are appended in check order and handed unchanged to the ValidationResult,
            // so callers see them in the order the checks run.
            var failures = new List<ValidationFailure>();

            // Every value is fetched up front, whether or not a later branch uses it, so fields
            // that are only checked under a condition are still read on each call.
            var policyType = JsonHelpers.GetValue<string>(entity, "PolicyType");
            var nContractLaw = JsonHelpers.GetValue<string>(entity, "NContractLaw");
            var currencyType = JsonHelpers.GetValue<string>(entity, "NCurrencyType");
            var currencyTypeOther = JsonHelpers.GetValue<string>(entity, "NCurrencyTypeOther ");
            var initialPremium = JsonHelpers.GetValue<string>(entity, "NInitialPremium ");
            var initialCurrency = JsonHelpers.GetValue<string>(entity, "NInitialCurrency");
            // Read as a bool because it acts as a switch: only when it is true does the free-text
            // purpose field become required.
            var purposeOfTheInsuranceOtherT = JsonHelpers.GetValue<bool>(entity, "NPurposeOfTheInsuranceOtherT ");
            var purposeOfTheInsuranceOther = JsonHelpers.GetValue<string>(entity, "NPurposeOfTheInsuranceOther ");
            var initialOnTheContractd = JsonHelpers.GetValue<string>(entity, "NInitialOnTheContract ");
            var initialOnTheContractValue = JsonHelpers.GetValue<string>(entity, "NInitialOnTheContractValue ");
            var iIndicationOfThePercentage = JsonHelpers.GetValue<string>(entity, "NIntermediaryInitialOnTheContract ");
            var intermediaryInitialOnTheContractValue = JsonHelpers.GetValue<string>(entity, "NIntermediaryInitialOnTheContractValue ");
            var dedicatedFunds = JsonHelpers.GetValue<string>(entity, "NDedicatedFunds ");
            var dedicatedFundsValue = JsonHelpers.GetValue<string>(entity, "NDedicatedFundsValue ");
            var externalFunds = JsonHelpers.GetValue<string>(entity, "NExternalFunds ");
            var externalFundsValue = JsonHelpers.GetValue<string>(entity, "NExternalFundsValue ");
            var internalCollectiveInsuranceFunds = JsonHelpers.GetValue<string>(entity, "NInternalCollectiveInsuranceFunds ");
            var internalCollectiveInsuranceFundsValue = JsonHelpers.GetValue<string>(entity, "NInternalCollectiveInsuranceFundsValue ");
            var nIntermediaryOnTheContract = JsonHelpers.GetValue<string>(entity, "NIntermediaryOnTheContract ");
            var nIntermediaryOnTheContractValue = JsonHelpers.GetValue<string>(entity, "NIntermediaryOnTheContractValue ");
            var nIntermediaryDedicatedFunds = JsonHelpers.GetValue<string>(entity, "NIntermediaryDedicatedFunds ");
            var nIntermediaryDedicatedFundsValue = JsonHelpers.GetValue<string>(entity, "NIntermediaryDedicatedFundsValue ");
            var nIntermediaryExternalFunds = JsonHelpers.GetValue<string>(entity, "NIntermediaryExternalFunds ");
            var nIntermediaryExternalFundsValue = JsonHelpers.GetValue<string>(entity, "NIntermediaryExternalFundsValue ");
            var nIntermediaryInternalCollectiveInsuranceFunds = JsonHelpers.GetValue<string>(entity, "NIntermediaryInternalCollectiveInsuranceFunds ");
            var nIntermediaryInternalCollectiveInsuranceFundsValue = JsonHelpers.GetValue<string>(entity, "NIntermediaryInternalCollectiveInsuranceFundsValue ");
            var nSpecificInstruction = JsonHelpers.GetValue<string>(entity, "NSpecificInstruction ");
            // These two fee-type selectors and SpecificInstruction are never validated themselves.
            // They only decide which fund and instruction fields become required.
            var annualAdvisoryFeesType = JsonHelpers.GetValue<string>(entity, "AnnualAdvisoryFeesType");
            var annualAdvisoryFeesTypeIntermediary = JsonHelpers.GetValue<string>(entity, "AnnualAdvisoryFeesTypeIntermediary");
            var specificInstruction = JsonHelpers.GetValue<string>(entity, "SpecificInstruction");

            // Every check uses the same rule: a value fails if it is null or empty, or if
            // ValidatorHelpers.IsTextLengthValid rejects it. The empty test runs first, so the
            // helper only ever sees non-empty text.
            if (string.IsNullOrEmpty(policyType) || !ValidatorHelpers.IsTextLengthValid(policyType))
            {
                failures.Add(new ValidationFailure("PolicyType", "Validation failed."));
            }

            if (string.IsNullOrEmpty(policyType) || !ValidatorHelpers.IsTextLengthValid(policyType))
            {
                failures.Add(new ValidationFailure("PolicyType", "Validation failed."));
            }

            if (string.IsNullOrEmpty(nContractLaw) || !ValidatorHelpers.IsTextLengthValid(nContractLaw))
            {
                failures.Add(new ValidationFailure("NContractLaw", "Validation failed."));
            }

            // The currency type is required even when it is OTHER; in that case the free-text
            // currency below must be filled as well.
            if (string.IsNullOrEmpty(currencyType) || !ValidatorHelpers.IsTextLengthValid(currencyType))
            {
                failures.Add(new ValidationFailure("NCurrencyType", "Validation failed."));
            }
            // String == is an ordinal, case-sensitive comparison, so a stored value of other or
            // Other does not trigger the second check.
            if (currencyType == "OTHER")
            {
                if (string.IsNullOrEmpty(currencyTypeOther) || !ValidatorHelpers.IsTextLengthValid(currencyTypeOther))
                {
                    failures.Add(new ValidationFailure("NCurrencyTypeOther", "Validation failed."));
                }
            }

            if (string.IsNullOrEmpty(initialPremium) || !ValidatorHelpers.IsTextLengthValid(initialPremium))
            {
                failures.Add(new ValidationFailure("NInitialPremium", "Validation failed."));
            }

            if (string.IsNullOrEmpty(initialCurrency) || !ValidatorHelpers.IsTextLengthValid(initialCurrency))
            {
                failures.Add(new ValidationFailure("NInitialCurrency", "Validation failed."));
            }

            // If the flag is false, the free-text purpose is ignored even when it holds text that
            // IsTextLengthValid would reject.
            if (purposeOfTheInsuranceOtherT)
            {
                if (string.IsNullOrEmpty(purposeOfTheInsuranceOther) || !ValidatorHelpers.IsTextLengthValid(purposeOfTheInsuranceOther))
                {
                    failures.Add(new ValidationFailure("NPurposeOfTheInsuranceOther", "Validation failed."));
                }
            }

            // The initial-on-contract pair and the intermediary initial pair below are all
            // required on every call, with no selector guarding them.
            if (string.IsNullOrEmpty(initialOnTheContractd) || !ValidatorHelpers.IsTextLengthValid(initialOnTheContractd))
            {
                failures.Add(new ValidationFailure("NInitialOnTheContract", "Validation failed."));
            }

            if (string.IsNullOrEmpty(initialOnTheContractValue) || !ValidatorHelpers.IsTextLengthValid(initialOnTheContractValue))
            {
                failures.Add(new ValidationFailure("NInitialOnTheContractValue", "Validation failed."));
            }

            if (string.IsNullOrEmpty(iIndicationOfThePercentage) || !ValidatorHelpers.IsTextLengthValid(iIndicationOfThePercentage))
            {
                failures.Add(new ValidationFailure("NIntermediaryInitialOnTheContract", "Validation failed."));
            }

            if (string.IsNullOrEmpty(intermediaryInitialOnTheContractValue) || !ValidatorHelpers.IsTextLengthValid(intermediaryInitialOnTheContractValue))
            {
                failures.Add(new ValidationFailure("NIntermediaryInitialOnTheContractValue", "Validation failed."));
            }

            // At most one of the three fee-type branches can run per call because their literals
            // differ. For example, with AnnualAdvisoryFeesType = external_fund, NExternalFunds and
            // NExternalFundsValue are checked and the dedicated and internal fields are ignored.
            // With any other value, none of the three pairs is required.
            if (annualAdvisoryFeesType == "dedicated_fund")
            {
                if (string.IsNullOrEmpty(dedicatedFunds) || !ValidatorHelpers.IsTextLengthValid(dedicatedFunds))
                {
                    failures.Add(new ValidationFailure("NDedicatedFunds", "Validation failed."));
                }

                if (string.IsNullOrEmpty(dedicatedFundsValue) || !ValidatorHelpers.IsTextLengthValid(dedicatedFundsValue))
                {
                    failures.Add(new ValidationFailure("NDedicatedFundsValue", "Validation failed."));
                }
            }
            // The external-fund name and value are tested under two separate but identical
            // conditions; both run when the type is external_fund.
            if (annualAdvisoryFeesType == "external_fund")
            {
                if (string.IsNullOrEmpty(externalFunds) || !ValidatorHelpers.IsTextLengthValid(externalFunds))
                {
                    failures.Add(new ValidationFailure("NExternalFunds", "Validation failed."));
                }
            }
            if (annualAdvisoryFeesType == "external_fund")
            {
                if (string.IsNullOrEmpty(externalFundsValue) || !ValidatorHelpers.IsTextLengthValid(externalFundsValue))
                {
                    failures.Add(new ValidationFailure("NExternalFundsValue", "Validation failed."));
                }
            }
            // Both internal collective fund fields are required together when the type is
            // internal_fund, matching the dedicated_fund branch.
            if (annualAdvisoryFeesType == "internal_fund")
            {
                if (string.IsNullOrEmpty(internalCollectiveInsuranceFunds) || !ValidatorHelpers.IsTextLengthValid(internalCollectiveInsuranceFunds))
                {
                    failures.Add(new ValidationFailure("NInternalCollectiveInsuranceFunds", "Validation failed."));
                }

                if (string.IsNullOrEmpty(internalCollectiveInsuranceFundsValue) || !ValidatorHelpers.IsTextLengthValid(internalCollectiveInsuranceFundsValue))
                {
                    failures.Add(new ValidationFailure("NInternalCollectiveInsuranceFundsValue", "Validation failed."));
                }
            }

            // The intermediary block mixes rules. The contract pair, NIntermediaryDedicatedFunds,
            // NIntermediaryExternalFunds and NIntermediaryInternalCollectiveInsuranceFunds are
            // required on every call. Each matching Value field is required only when
            // AnnualAdvisoryFeesTypeIntermediary names that fund type.
            if (string.IsNullOrEmpty(nIntermediaryOnTheContract) || !ValidatorHelpers.IsTextLengthValid(nIntermediaryOnTheContract))
            {
                failures.Add(new ValidationFailure("NIntermediaryOnTheContract", "Validation failed."));
            }

            if (string.IsNullOrEmpty(nIntermediaryOnTheContractValue) || !ValidatorHelpers.IsTextLengthValid(nIntermediaryOnTheContractValue))
            {
                failures.Add(new ValidationFailure("NIntermediaryOnTheContractValue", "Validation failed."));
            }

            if (string.IsNullOrEmpty(nIntermediaryDedicatedFunds) || !ValidatorHelpers.IsTextLengthValid(nIntermediaryDedicatedFunds))
            {
                failures.Add(new ValidationFailure("NIntermediaryDedicatedFunds", "Validation failed."));
            }

            if (string.IsNullOrEmpty(nIntermediaryExternalFunds) || !ValidatorHelpers.IsTextLengthValid(nIntermediaryExternalFunds))
            {
                failures.Add(new ValidationFailure("NIntermediaryExternalFunds", "Validation failed."));
            }
            // Keyed off the intermediary fee type, not AnnualAdvisoryFeesType, so the two sets of
            // fee choices are checked independently of each other.
            if (annualAdvisoryFeesTypeIntermediary == "external_fund")
            {
                if (string.IsNullOrEmpty(nIntermediaryExternalFundsValue) || !ValidatorHelpers.IsTextLengthValid(nIntermediaryExternalFundsValue))
                {
                    failures.Add(new ValidationFailure("NIntermediaryExternalFundsValue", "Validation failed."));
                }
            }
            if (annualAdvisoryFeesTypeIntermediary == "dedicated_fund")
            {
                if (string.IsNullOrEmpty(nIntermediaryDedicatedFundsValue) || !ValidatorHelpers.IsTextLengthValid(nIntermediaryDedicatedFundsValue))
                {
                    failures.Add(new ValidationFailure("NIntermediaryDedicatedFundsValue", "Validation failed."));
                }
            }
            // Required on every call, unlike its Value field just below, which needs the
            // intermediary fee type to be internal_fund.
            if (string.IsNullOrEmpty(nIntermediaryInternalCollectiveInsuranceFunds) || !ValidatorHelpers.IsTextLengthValid(nIntermediaryInternalCollectiveInsuranceFunds))
            {
                failures.Add(new ValidationFailure("NIntermediaryInternalCollectiveInsuranceFunds", "Validation failed."));
            }
            if (annualAdvisoryFeesTypeIntermediary == "internal_fund")
            {
                if (string.IsNullOrEmpty(nIntermediaryInternalCollectiveInsuranceFundsValue) || !ValidatorHelpers.IsTextLengthValid(nIntermediaryInternalCollectiveInsuranceFundsValue))
                {
                    failures.Add(new ValidationFailure("NIntermediaryInternalCollectiveInsuranceFundsValue", "Validation failed."));
                }
            }

           // specificInstruction is the answer that switches the requirement on, and
           // nSpecificInstruction holds the text. Only an exact YES makes the text required.
           if (specificInstruction == "YES")
            {
                if (string.IsNullOrEmpty(nSpecificInstruction) || !ValidatorHelpers.IsTextLengthValid(nSpecificInstruction))
                {
                    failures.Add(new ValidationFailure("NSpecificInstruction", "Validation failed."));
                }
            }

            // Returned even when the list is empty; callers read IsValid or Errors rather than
            // expecting null.
            return new ValidationResult(failures);
        }
    }
}
