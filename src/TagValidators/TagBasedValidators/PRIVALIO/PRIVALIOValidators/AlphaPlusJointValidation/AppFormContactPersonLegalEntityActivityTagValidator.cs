/*
 * Validates the first contact person of a legal-entity applicant. Identity and address fields get
 * the shared text-length rule. E-mail and phone fields get a 50-character cap and a format check.
 * The date of birth must parse as a date and must not fall after today. Every failure goes into
 * one list that becomes the returned ValidationResult, and empty values are skipped in all groups.
 */
using System;
using System.Collections.Generic;
using FluentValidation.Results;
using Dalsalix.Ecap.Entity;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators.TagBasedValidators.PRIVALIO.AlphaPlusJointValidation
{
    public class AppFormContactPersonLegalEntityActivityTagValidator : Dalsalix.Ecap.TagValidator.ITagSpecificValidator
    {
        private readonly string[] firstPolicyHolderTextFields =
        {
            "CPLEfirstContactPersonFamilyName",
            "CPLEfirstContactPersonGivenName",
            "CPLEfirstContactPersonAliases",
            "CPLEfirstContactPersonUniqueDocNo",
            "CPLEfirstContactPersonUniqueDocNo2",
            "CPLEfirstContactPersonUniqueDocNo3",
            "CPLEfirstContactPersonNationality",
            "CPLEfirstContactPersonAddress",
            "CPLEfirstContactPersonAddressStreet",
            "CPLEfirstContactPersonAddressPostcode"
        };


        private readonly string[] emailValidationProperties =
        {
            "CPLEfirstContactPersonEmail"
        };

        private readonly string[] numberValidationProperties =
        {
            "CPLEfirstContactPersonPhone",
            "CPLEfirstContactPersonMobile"
        };

        /// <summary>
        /// Date-of-birth values are stored as strings and parsed here, not read as dates from the
        /// entity.
        /// </summary>
        private readonly string[] DOBValidationProperties =
        {
            "CPLEfirstContactPersonDateofBirth",
        };

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            var errors = new List<ValidationFailure>();
            // The text-length loop comes first, so its failures come before the e-mail, phone and
            // date failures in the result.
            foreach (var property in firstPolicyHolderTextFields)
            {
                var value = entity.GetValue<string>(property);
                if (!string.IsNullOrEmpty(value) && !value.IsTextLengthValid())
                    errors.Add(new ValidationFailure(property, "Maximum character exceeded."));
            }

            foreach (var property in emailValidationProperties)
            {
                var value = entity.GetValue<string>(property);
                // Empty e-mail is allowed, which keeps the field optional.
                if (string.IsNullOrEmpty(value)) continue;

                // A 51-character value fails even if it is a well-formed address, and the format
                // check still runs after it.
                if (value.Length > 50)
                    errors.Add(new ValidationFailure(property, "Maximum character exceeded."));

                if (!value.isValidEmail())
                    errors.Add(new ValidationFailure(property, "Invalid Email."));
            }

            foreach (var property in numberValidationProperties)
            {
                var value = entity.GetValue<string>(property);
                if (string.IsNullOrEmpty(value)) continue;

                if (value.Length > 50)
                    errors.Add(new ValidationFailure(property, "Maximum character exceeded."));

                // This is checked independently of the length cap above.
                if (!value.IsValidPhoneNumber())
                    errors.Add(new ValidationFailure(property, "Invalid Phone Number."));
            }

            foreach (var property in DOBValidationProperties)
            {
                var value = entity.GetValue<string>(property);
                // An empty date of birth is optional and is skipped before any parsing.
                if (string.IsNullOrEmpty(value)) continue;
                // DateTime.TryParse uses the current culture, so the accepted formats and
                // day/month order depend on the server culture.
                if (!DateTime.TryParse(value, out var dateofBirth))
                {
                    errors.Add(new ValidationFailure(property, "Invalid Date."));
                    // Continuing here stops an unparseable value from reaching the future-date
                    // comparison with a default date.
                    continue;
                }
                // Only the date part is compared, so a birth date of today passes while tomorrow
                // fails, whatever time of day was entered.
                if (dateofBirth.Date > DateTime.Today)
                {
                    // This failure is keyed "InvalidDate" rather than by the property name, unlike
                    // the other failures in this method.
                    errors.Add(new ValidationFailure("InvalidDate", "Date should not be future date"));
                }
            }

            return new ValidationResult(errors);
        }
    }
}
