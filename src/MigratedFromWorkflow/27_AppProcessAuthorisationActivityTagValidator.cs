/*
 * Checks two sets of contact fields on an authorisation entity; the second set uses the same keys
 * with a "2nd" suffix. Each named field is read from the entity, blank values are skipped, and
 * non-blank values go to the ValidatorHelpers length, phone or email checks. Every failure is
 * collected into one FluentValidation result, keyed by the field name, so nothing here is
 * required.
 */
using FluentValidation.Results;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.TagValidator;
using System.Collections.Generic;
using TagValidators.Helpers;
namespace TagValidators.MigratedFromWorkflow.ApplicationProcess
{
    public class AppProcessAuthorisationActivityTagValidator : ITagSpecificValidator
    {
        /// <summary>
        /// Length-only fields for both people. The "2nd" keys must match the entity's key names
        /// exactly, or those fields are never read.
        /// </summary>
        private readonly string[] textFields = new[] { "PHAthirdPartyName", "PHAsurname", "PHAfirstName", "PHAstreetName", "PHApostcode", "PHACountry", "PHAintermediaryNo", "PHAthirdPartyName2nd", "PHAsurname2nd", "PHAfirstName2nd", "PHAstreetName2nd", "PHApostcode2nd", "PHACountry2nd", "PHAintermediaryNo2nd" };
        private readonly string[] phoneNumbers = new string[] { "PHAtelephone", "PHAtelephone2nd" };
        private readonly string[] emailAddresses = new string[] { "PHAeMail", "PHAeMail2nd" };
        /// <summary>
        /// Text, phone and email groups run in that order and add to one list. A clean entity
        /// therefore returns a result with no errors.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            List<ValidationFailure> failures = new List<ValidationFailure>();
            foreach (string field in textFields)
            {
                string textValue = (string)JsonHelpers.GetValue<string>(entity, field);

                // A blank value counts as acceptable. Only non-empty text is checked for length.
                if (!string.IsNullOrEmpty(textValue))
                {
                    if (!ValidatorHelpers.IsTextLengthValid(textValue))
                    {
                        failures.Add(new ValidationFailure(field, "Maximum character exceeded."));
                    }
                }
            }
            foreach (string phNumber in phoneNumbers)
            {
                string phNumValue = (string)JsonHelpers.GetValue<string>(entity, phNumber);

                if (!string.IsNullOrEmpty(phNumValue))
                {
                    // The format check and the length check both run, so one bad phone value can
                    // give two failures.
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
                    // The email format check and the email length check both run, so one value can
                    // add two failures under the same field name.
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
            return new ValidationResult(failures);
        }
    }
}
