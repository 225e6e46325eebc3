/*
 * Checks the optional text, number, phone and email fields of an allocation entity and collects
 * every problem into one FluentValidation result rather than stopping at the first. Each field
 * name is looked up on the entity through JsonHelpers, and only non-blank values go to the
 * ValidatorHelpers checks. A null or empty value never produces a failure, so no field here is
 * required. Each failure uses the field name as its property name, so the caller can link the
 * message back to that field.
 */
using FluentValidation.Results;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.TagValidator;
using System.Collections.Generic;
using TagValidators.Helpers;
namespace TagValidators.MigratedFromWorkflow.ApplicationProcess
{
    public class AppProcessAllocationActivityTagValidator : ITagSpecificValidator
    {
        /// <summary>
        /// Fields that only get a length check. These names are the exact keys read from the
        /// entity, so renaming one here silently stops it being checked.
        /// </summary>
        private readonly string[] textFields = new[] { "PAFinancialManagerName", "PAFinancialManagerStreetNameAndNumber", "PAFinancialManagerPostCodeAndTown", "PAFinancialManagerContactPersonName", "PAFinancialManagerContactPersonFirstName",
            "PACustodianBankName", "PACustodianBankStreetNameAndNumber", "PACustodianBankPostCodeAndTown", "PACustodianBankContactPersonName", "PACustodianBankContactPersonFirstName" };
        private readonly string[] numberFields = new string[] { };
        /// <summary>
        /// Fields that get both a phone-format check and a length check.
        /// </summary>
        private readonly string[] phoneNumbers = new string[] { "PAFinancialManagerContactPersonTelephone", "PAFinancialManagerContactPersonFax",
			"PACustodianBankContactPersonTelephone", "PACustodianBankContactPersonFax"
		};
        /// <summary>
        /// Fields that get both an email-format check and a length check.
        /// </summary>
        private readonly string[] emailAddresses = new string[] { "PAFinancialManagerContactPersonEmail", "PACustodianBankContactPersonEmail" };
        /// <summary>
        /// Runs the four groups in turn (text, numbers, phones, emails) and appends to one shared
        /// list, so the order of failures in the result follows the order of these arrays.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            List<ValidationFailure> failures = new List<ValidationFailure>();
            foreach (string field in textFields)
            {
                string textValue = (string)JsonHelpers.GetValue<string>(entity, field);

                if (!string.IsNullOrEmpty(textValue))
                {
                    if (!ValidatorHelpers.IsTextLengthValid(textValue))
                    {
                        failures.Add(new ValidationFailure(field, "Maximum character exceeded."));
                    }
                }
            }

            // The mode for the number fields is read once and then applied to every number field
            // in the loop below.
            string PAOneOrMoreDedicatedFundPercentOrAmount = (string)JsonHelpers.GetValue<string>(entity, "PAOneOrMoreDedicatedFundPercentOrAmount");

            foreach (string field in numberFields)
            {
                string numValue = (string)JsonHelpers.GetValue<string>(entity, field);

                if (!string.IsNullOrEmpty(numValue))
                {
                    // The AMOUNT and PERCENT tests are two separate ifs, not an else-if. A mode
                    // that is neither value, including null, skips both value checks, but the
                    // digit-length check below still runs.
                    if (PAOneOrMoreDedicatedFundPercentOrAmount == "AMOUNT")
                    {
                        if (!ValidatorHelpers.IsPositiveValue(numValue))
                        {
                            failures.Add(new ValidationFailure(field, "Invalid Number."));
                        }
                    }


                    if (PAOneOrMoreDedicatedFundPercentOrAmount == "PERCENT")
                    {
                        if (!ValidatorHelpers.IsPercentValue(numValue))
                        {
                            failures.Add(new ValidationFailure(field, "Percentage should be 0 to 100."));
                        }
                    }

                    // Runs whatever the mode is, so one value can add two failures. For example,
                    // with PERCENT, a value that is over 100 and too long adds both a percentage
                    // failure and a digit failure.
                    if (!ValidatorHelpers.IsNumberLengthValid(numValue))
                    {
                        failures.Add(new ValidationFailure(field, "Maximum digit exceeded."));
                    }
                }
            }

            foreach (string phNumber in phoneNumbers)
            {
                string phNumValue = (string)JsonHelpers.GetValue<string>(entity, phNumber);

                if (!string.IsNullOrEmpty(phNumValue))
                {
                    // The format check and the length check are independent, so a malformed and
                    // overlong phone value adds two failures under the same property.
                    if (!ValidatorHelpers.IsValidPhoneNumber(phNumValue))
                    {
                        failures.Add(new ValidationFailure(phNumber, "Invalid Phone Number."));
                    }
                    if (!ValidatorHelpers.IsLengthValid(phNumValue))
                    {
                        failures.Add(new ValidationFailure(phNumber, "Maximum digit exceeded."));
                    }
                }
            }
            foreach (string email in emailAddresses)
            {
                string emailAddress = (string)JsonHelpers.GetValue<string>(entity, email);
                if (!string.IsNullOrEmpty(emailAddress))
                {
                    // As with phones, a bad format and an excess length are reported separately
                    // for the same email field.
                    if (!ValidatorHelpers.IsValidEmail(emailAddress))
                    {
                        failures.Add(new ValidationFailure(email, "Invalid email address."));
                    }
                    if (!ValidatorHelpers.IsLengthValid(emailAddress))
                    {
                        failures.Add(new ValidationFailure(email, "Maximum character exceeded."));
                    }
                }
            }
            // An empty list gives a result with no errors, which FluentValidation treats as valid.
            return new ValidationResult(failures);
        }
    }
}
