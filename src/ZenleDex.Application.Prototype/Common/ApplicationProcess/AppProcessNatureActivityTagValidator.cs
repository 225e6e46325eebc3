/*
 * Validates the nature-of-contract form: the contract law is required, the initial premium must be
 * positive with a limited digit count, and the other text and percent fields are checked only when
 * filled. The contract-law failures are reported under "ContractLaw" even though the value is read
 * from "NContractLaw", so anything matching failures to fields must use that name. Every check
 * adds to one shared list, so a single field can produce more than one failure.
 */
using System.Collections.Generic;
using FluentValidation.Results;
using Selise.Ecap.Entity;
using Selise.Ecap.TagValidator;

namespace TagValidators.MigratedFromWorkflow.ApplicationProcess
{
    public class AppProcessNatureActivityTagValidator : ITagSpecificValidator
    {
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            var validationFailures = new List<ValidationFailure>();

            // This is the only field in this validator that must be present; null and empty are
            // both treated as missing.
            var contractLaw = entity.GetValue<string>("NContractLaw");
            if (string.IsNullOrEmpty(contractLaw))
            {
                validationFailures.Add(new ValidationFailure("ContractLaw", "Contract Law is required."));
            }
            else
            {
                // The length check runs only in the else branch, so a missing value gives just the
                // "required" failure.
                if (!contractLaw.IsTextLengthValid())
                {
                    validationFailures.Add(new ValidationFailure("ContractLaw", "Maximum character exceeded."));
                }
            }

            // The premium is optional, but when given it is checked twice, independently: an
            // invalid value with too many digits gives two failures under "NInitialPremium".
            var value = entity.GetValue<string>("NInitialPremium");

            if (!string.IsNullOrEmpty(value))
            {
                if (!value.IsPositiveValue())
                {
                    validationFailures.Add(new ValidationFailure("NInitialPremium", "Invalid"));
                }

                if (!value.IsNumberLengthValid())
                {
                    validationFailures.Add(new ValidationFailure("NInitialPremium", "Maximum digit exceeded."));
                }
            }

            // These loops use value2 and value3 because the name value is already taken in this
            // scope by the premium.
            foreach (var textField in textFields)
            {
                var value2 = entity.GetValue<string>(textField);
                if (!string.IsNullOrEmpty(value2) && !value2.IsTextLengthValid())
                {
                    validationFailures.Add(new ValidationFailure(textField, "Maximum character exceeded."));
                }
            }

            foreach (var percentField in pecentFields)
            {
                var value3 = entity.GetValue<string>(percentField);

                if (!string.IsNullOrEmpty(value3))
                {
                    if (!value3.IsPercentValue())
                    {
                        validationFailures.Add(new ValidationFailure(percentField, "Percent should be 0 to 100."));
                    }

                    if (!value3.IsNumberLengthValid())
                    {
                        validationFailures.Add(new ValidationFailure(percentField, "Maximum digit exceeded."));
                    }
                }
            }
            return new ValidationResult(validationFailures);
        }

        /// <summary>
        /// Most entries are "Value" text companions of the percentage fields in pecentFields, for
        /// example "NInitialDedicatedFundsValue" beside "NInitialDedicatedFunds".
        /// </summary>
        private readonly string[] textFields = new[]
        {
            "NCurrencyTypeOther",
            "NInitialCurrency",
            "NPurposeOfTheInsuranceLoanGuarantee",
            "NPurposeOfTheInsuranceOther",
            "NInitialOnTheContractValue",
            "NInitialDedicatedFundsValue",
            "NInitialExternalFundsValue",
            "NInitialInternalCollectiveInsuranceFundsValue",
            "NOnTheContractValue",
            "NDedicatedFundsValue",
            "NExternalFundsValue",
            "NInternalCollectiveInsuranceFundsValue",
            "NSpecificInstruction"
        };

        /// <summary>
        /// These fields get the 0-to-100 percent check and the digit-count check when filled.
        /// </summary>
        private readonly string[] pecentFields = new[]
        {
            "NInitialOnTheContract",
            "NInitialDedicatedFunds",
            "NInitialExternalFunds",
            "NInitialInternalCollectiveInsuranceFunds",
            "NOnTheContract",
            "NDedicatedFunds",
            "NExternalFunds",
            "NInternalCollectiveInsuranceFunds"
        };
    }
}
