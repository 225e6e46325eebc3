/*
 * Checks a change-of-investment-strategy designation entity field by field and collects every
 * problem into one FluentValidation result instead of stopping at the first. Each field-name array
 * below selects a set of rules. Contact names must be present and within the shared text length
 * limit. Other text fields and the percentage fields are checked only when filled. Phone, email
 * and fax fields are mandatory and format-checked. Values are read from the entity as strings
 * through JsonHelpers, and each failure is keyed by its field name so a caller can map it back to
 * the input.
 */
namespace TagValidators.MigratedFromWorkflow.ChangeOfInvestmentStrategy
{
    using System.Collections.Generic;
    using FluentValidation.Results;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using Dalsalix.Ecap.Entity;
    using Dalsalix.Ecap.SDK.RequestResponse;
    using Dalsalix.Ecap.TagValidator;
    using SimpleLogger.Contracts;

    public class ChangeOfInvestmentStrategyDesignationActivityTagValidator : ITagSpecificValidator
    {
        /// <summary>
        /// Contact person names that must not be empty. A missing one is reported as "&lt;field&gt;
        /// is required", and a present one must still pass the shared text length check.
        /// </summary>
        private readonly string[] textRequiredFields = {
            "FinancialManagerContactPersonName",
            "FinancialManagerContactPersonFirstName",
            "CustodianBankContactPersonName",
            "CustodianBankContactPersonFirstName"
        };

        /// <summary>
        /// Optional text: a null or empty value passes, and anything else only has to pass the text
        /// length check.
        /// </summary>
        private readonly string[] textFields = {
            "CustodianBankName",
            "CustodianBankStreetNameAndNumber",
            "CustodianBankPostCodeAndTown",
            "AllInFee",
            "SpecificInstruction"
        };

        /// <summary>
        /// Optional percentage fields. A filled value goes through both the 0 to 100 range check
        /// and the digit-count check.
        /// </summary>
        private readonly string[] pecentFields = {
            "FinancialManagementChargePercentage",
            "CustodyChargePercentage"
        };

        /// <summary>
        /// Mandatory telephone fields, checked for format and capped at 50 characters.
        /// </summary>
        private readonly string[] telephoneNumbers = {
            "FinancialManagerContactPersonTelephone",
            "CustodianBankContactPersonTelephone"
        };

        /// <summary>
        /// Mandatory email fields, checked for format and capped at 50 characters.
        /// </summary>
        private readonly string[] emailAddresses = {
            "FinancialManagerContactPersonEmail",
            "CustodianBankContactPersonEmail"
        };

        /// <summary>
        /// Mandatory fax fields. They use the same phone-number format check as the telephone
        /// fields.
        /// </summary>
        private readonly string[] faxAddresses = {
            "FinancialManagerContactPersonFax",
            "CustodianBankContactPersonFax"
        };

        /// <summary>
        /// Runs the six groups in a fixed order and returns a ValidationResult with every failure
        /// found. No group depends on another, so the order only sets the order of messages. With
        /// no failures the list is empty and the result counts as valid.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            var validationErrors = new List<ValidationFailure>();

            foreach (var txtField in this.textRequiredFields)
            {
                var txtFieldValue = JsonHelpers.GetValue<string>(entity, txtField);

                if (string.IsNullOrEmpty(txtFieldValue))
                {
                    validationErrors.Add(new ValidationFailure(txtField, $"{txtField} is required"));
                }
                else
                {
                    // Length is checked only when a value is present, so an empty name yields
                    // exactly one "required" failure, not two.
                    if (!ValidatorHelpers.IsTextLengthValid(txtFieldValue))
                    {
                        validationErrors.Add(new ValidationFailure(txtField, "Maximum character exceeded."));
                    }
                }
            }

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

            foreach (var pecentField in this.pecentFields)
            {
                var pecentFieldValue = JsonHelpers.GetValue<string>(entity, pecentField);

                if (!string.IsNullOrEmpty(pecentFieldValue))
                {
                    // The range and digit checks are independent, so one bad value can add two
                    // failures to the same field.
                    if (!ValidatorHelpers.IsPercentValue(pecentFieldValue))
                    {
                        validationErrors.Add(new ValidationFailure(pecentField, "Percent should be 0 to 100."));
                    }

                    if (!ValidatorHelpers.IsNumberLengthValid(pecentFieldValue))
                    {
                        validationErrors.Add(new ValidationFailure(pecentField, "Maximum digit exceeded."));
                    }
                }
            }

            foreach (var telephoneNumber in this.telephoneNumbers)
            {
                var phone = JsonHelpers.GetValue<string>(entity, telephoneNumber);

                // An empty phone number stops here with one "required" failure and skips the
                // format and length checks.
                if (string.IsNullOrEmpty(phone))
                {
                    validationErrors.Add(new ValidationFailure(telephoneNumber, telephoneNumber + " is required."));
                }
                else
                {
                    // Format and the 50-character cap are tested separately, so a long malformed
                    // number gets two failures.
                    if (!ValidatorHelpers.IsValidPhoneNumber(phone))
                    {
                        validationErrors.Add(new ValidationFailure(telephoneNumber, "Invalid Telephone Number."));
                    }
                    if (phone.Length > 50)
                    {
                        validationErrors.Add(new ValidationFailure(telephoneNumber, "Maximum character exceeded."));
                    }
                }
            }

            foreach (var email in this.emailAddresses)
            {
                var address = JsonHelpers.GetValue<string>(entity, email);

                if (string.IsNullOrEmpty(address))
                {
                    validationErrors.Add(new ValidationFailure(email, email + " is required"));
                }
                else
                {
                    if (!ValidatorHelpers.isValidEmail(address))
                    {
                        validationErrors.Add(new ValidationFailure(email, "Invalid email."));
                    }

                    // The email cap is a fixed 50 characters, separate from the shared text length
                    // helper used for the name fields.
                    if (address.Length > 50)
                    {
                        validationErrors.Add(new ValidationFailure(email, "Maximum character exceeded."));
                    }
                }
            }


            foreach (var fax in this.faxAddresses)
            {
                var faxNo = JsonHelpers.GetValue<string>(entity, fax);

                if (string.IsNullOrEmpty(faxNo))
                {
                  validationErrors.Add(new ValidationFailure(fax, fax + " is required"));
                }
                else
                {
                    // A fax number must pass the same check as a telephone number. Only the
                    // message differs.
                    if (!ValidatorHelpers.IsValidPhoneNumber(faxNo))
                    {
                        validationErrors.Add(new ValidationFailure(fax, "Invalid fax."));
                    }

                    if (faxNo.Length > 50)
                    {
                        validationErrors.Add(new ValidationFailure(fax, "Maximum character exceeded."));
                    }
                }
            }

            return new ValidationResult(validationErrors);
        }
    }
}
