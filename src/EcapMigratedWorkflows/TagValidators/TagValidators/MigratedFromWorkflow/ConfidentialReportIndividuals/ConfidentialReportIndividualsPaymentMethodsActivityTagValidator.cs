/*
 * Validates the payment-method step of an individual's confidential report. Filled optional text
 * fields are length-checked. Two boolean flags on the entity, IsbankTransferPayment and
 * IsChequePayment, each gate their own group of required fields. DateOfBirthOrIncorporation is
 * mandatory, must parse as a date and must not be later than today. All failures go into one list
 * and are returned together.
 */
namespace TagValidators.MigratedFromWorkflow.ConfidentialReportIndividuals
{
    using System;
    using System.Collections.Generic;
    using FluentValidation.Results;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using Dalsalix.Ecap.Entity;
    using Dalsalix.Ecap.SDK.RequestResponse;
    using Dalsalix.Ecap.TagValidator;
    using SimpleLogger.Contracts;

    public class ConfidentialReportIndividualsPaymentMethodsActivityTagValidator : ITagSpecificValidator
    {
        /// <summary>
        /// Optional text fields: only non-empty values are length-checked.
        /// </summary>
        private readonly string[] textFields = {
            "NameAndCountryOfEstablishmentForBankTransfer",
            "NameAndCountryOfEstablishmentForCheque",
            "InternalTransferOfEvbeRo",
            "RelationshipToThePolicyHolder"
        };

        private readonly string[] textRequiredFields = {
        };

        private readonly string[] textRequiredFieldsOfBankTransfer = {
        };

        private readonly string[] textRequiredFieldsOfCheque = {
        };

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            var validationErrors = new List<ValidationFailure>();

            foreach (var txtField in this.textFields)
            {
                var txtFieldValue = JsonHelpers.GetValue<string>(entity, txtField);
                if (!string.IsNullOrEmpty(txtFieldValue))
                {
                    if (!ValidatorHelpers.IsTextLengthValid(txtFieldValue))
                    {
                        validationErrors.Add(new ValidationFailure(txtField, "Maximum character exceeded."));
                    }
                }
            }

            foreach (var txtField in this.textRequiredFields)
            {
                var txtFieldValue = JsonHelpers.GetValue<string>(entity, txtField);
                if (string.IsNullOrEmpty(txtFieldValue))
                {
                    validationErrors.Add(new ValidationFailure(txtField, "This field is required."));
                }
                else
                {
                    if (!ValidatorHelpers.IsTextLengthValid(txtFieldValue))
                    {
                        validationErrors.Add(new ValidationFailure(txtField, "Maximum character exceeded."));
                    }
                }
            }

            // The flag is read as a bool. When it is false, the bank-transfer group is skipped
            // entirely.
            var isbankTransferPayment = JsonHelpers.GetValue<bool>(entity, "IsbankTransferPayment");
            if (isbankTransferPayment)
            {
                foreach (var txtField in this.textRequiredFieldsOfBankTransfer)
                {
                    var txtFieldValue = JsonHelpers.GetValue<string>(entity, txtField);
                    if (string.IsNullOrEmpty(txtFieldValue))
                    {
                        validationErrors.Add(new ValidationFailure(txtField, "This field is required."));
                    }
                    else
                    {
                        if (!ValidatorHelpers.IsTextLengthValid(txtFieldValue))
                        {
                            validationErrors.Add(new ValidationFailure(txtField, "Maximum character exceeded."));
                        }
                    }
                }
            }

            // This check does not depend on the bank-transfer flag. If both flags are true, both
            // groups run.
            var isChequePayment = JsonHelpers.GetValue<bool>(entity, "IsChequePayment");
            if (isChequePayment)
            {
                foreach (var txtField in this.textRequiredFieldsOfCheque)
                {
                    var txtFieldValue = JsonHelpers.GetValue<string>(entity, txtField);
                    if (string.IsNullOrEmpty(txtFieldValue))
                    {
                        validationErrors.Add(new ValidationFailure(txtField, "This field is required."));
                    }
                    else
                    {
                        if (!ValidatorHelpers.IsTextLengthValid(txtFieldValue))
                        {
                            validationErrors.Add(new ValidationFailure(txtField, "Maximum character exceeded."));
                        }
                    }
                }
            }

            // Mandatory date with three outcomes that exclude each other. An empty value gives
            // "This field is required.", an unparseable string gives "Invalid.", and a parsed date
            // after today gives the future-date failure.
            var dateOfBirthOrIncorporation = JsonHelpers.GetValue<string>(entity, "DateOfBirthOrIncorporation");
            if (string.IsNullOrEmpty(dateOfBirthOrIncorporation))
            {
                validationErrors.Add(new ValidationFailure("DateOfBirthOrIncorporation", "This field is required."));
            }
            else
            {
                DateTime date;
                // DateTime.TryParse uses the current culture, so a string such as 03/04/2020 is
                // read as day-month or month-day depending on the server's settings.
                if (!DateTime.TryParse(dateOfBirthOrIncorporation, out date))
                {
                    validationErrors.Add(new ValidationFailure("DateOfBirthOrIncorporation", "Invalid."));
                }
                else if (date.Date > DateTime.Today)
                {
                    // Only the date part is compared, so a value for today passes at any time of
                    // day, while tomorrow fails.
                    validationErrors.Add(new ValidationFailure("DateOfBirthOrIncorporation", "Date should not be future date."));
                }
            }

            return new ValidationResult(validationErrors);
        }
    }
}
