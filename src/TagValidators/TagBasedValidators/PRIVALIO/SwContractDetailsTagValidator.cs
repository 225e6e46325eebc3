/*
 * Validates the contract details tag. It reads eight values from the entity, checks the start date
 * with IsValidDateTime and six text fields for presence and length, and returns every failure
 * together. The bank-transfer and asset-transfer fields are checked only when the payment method
 * is exactly "Both".
 */
namespace TagValidators.TagBasedValidators.PRIVALIO
{
    using FluentValidation.Results;
    using MigratedFromWorkflow;
    using Dalsalix.Ecap.Entity;
    using Dalsalix.Ecap.TagValidator;
    using System.Collections.Generic;
    using System;
    using Newtonsoft.Json;

    public class SwContractDetailsTagValidator : ITagSpecificValidator
    {
        /// <summary>
        /// Each failure is keyed by the entity property name with a generic message, and an empty
        /// error list means the contract details passed.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            var validations = new List<ValidationFailure>();



                          // All values are read before checking. The start date is read as
                          // DateTime and the rest, including amounts, as strings, so amounts get
                          // only presence and length checks here.
                          DateTime contractDetailsStartDate = JsonHelpers.GetValue<DateTime>(entity, "ContractDetailsStartDate");   string contractDetailsDuration = JsonHelpers.GetValue<string>(entity, "ContractDetailsDuration");   string contractDetailsPremiumAmount = JsonHelpers.GetValue<string>(entity, "ContractDetailsPremiumAmount");   string contractDetailsSwissFederal = JsonHelpers.GetValue<string>(entity, "ContractDetailsSwissFederal");   string contractDetailsTotalPayable = JsonHelpers.GetValue<string>(entity, "ContractDetailsTotalPayable");   string contractDetailsPaymentMethod = JsonHelpers.GetValue<string>(entity, "ContractDetailsPaymentMethod");   string contractDetailsBankTransfer = JsonHelpers.GetValue<string>(entity, "ContractDetailsBankTransfer");   string contractDetailsAssetTransfer = JsonHelpers.GetValue<string>(entity, "ContractDetailsAssetTransfer");
                // A DateTime cannot be empty, so IsValidDateTime alone decides whether the start
                // date passes.
                if (!ValidatorHelpers.IsValidDateTime(contractDetailsStartDate))
                {
                    validations.Add(new ValidationFailure("ContractDetailsStartDate", "Validation failed."));
                }

                if (string.IsNullOrEmpty(contractDetailsDuration) || !ValidatorHelpers.IsTextLengthValid(contractDetailsDuration))
                {
                    validations.Add(new ValidationFailure("ContractDetailsDuration", "Validation failed."));
                }

                if (string.IsNullOrEmpty(contractDetailsPremiumAmount) || !ValidatorHelpers.IsTextLengthValid(contractDetailsPremiumAmount))
                {
                    validations.Add(new ValidationFailure("ContractDetailsPremiumAmount", "Validation failed."));
                }

                if (string.IsNullOrEmpty(contractDetailsSwissFederal) || !ValidatorHelpers.IsTextLengthValid(contractDetailsSwissFederal))
                {
                    validations.Add(new ValidationFailure("ContractDetailsSwissFederal", "Validation failed."));
                }

                if (string.IsNullOrEmpty(contractDetailsTotalPayable) || !ValidatorHelpers.IsTextLengthValid(contractDetailsTotalPayable))
                {
                    validations.Add(new ValidationFailure("ContractDetailsTotalPayable", "Validation failed."));
                }

                if (string.IsNullOrEmpty(contractDetailsPaymentMethod) || !ValidatorHelpers.IsTextLengthValid(contractDetailsPaymentMethod))
                {
                    validations.Add(new ValidationFailure("ContractDetailsPaymentMethod", "Validation failed."));
                }

            // The comparison is ordinal and case-sensitive, so "both" or a null method skips these
            // two fields; a null method still fails above. Any other method leaves both transfer
            // fields unchecked, even when they are filled.
            if (contractDetailsPaymentMethod == "Both")
            {
                if (string.IsNullOrEmpty(contractDetailsBankTransfer) || !ValidatorHelpers.IsTextLengthValid(contractDetailsBankTransfer))
                {
                    validations.Add(new ValidationFailure("ContractDetailsBankTransfer", "Validation failed."));
                }

                if (string.IsNullOrEmpty(contractDetailsAssetTransfer) || !ValidatorHelpers.IsTextLengthValid(contractDetailsAssetTransfer))
                {
                    validations.Add(new ValidationFailure("ContractDetailsAssetTransfer", "Validation failed."));
                }
            }

            // Example: method "Both" with an empty bank transfer and every other field valid gives
            // exactly one failure, ContractDetailsBankTransfer.
            return new ValidationResult(validations);
        }
    }
}
