/*
 * Validates the first contact person of a legal entity. Text fields get a length check, the email
 * gets a 50-character cap and a format check, and phone and mobile get the same cap and a phone
 * format. The date of birth must parse and must not lie after today. Values are read by name
 * through JsonHelpers, and every failure is collected into one ValidationResult.
 */
using FluentValidation.Results;
using Dalsalix.Ecap.GraphQL.Entity;
using Dalsalix.Ecap.GraphQL.TagValidator;
using System;
using System.Collections.Generic;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators
{
    public class AppFormContactPersonLegalEntityActivityTagValidator : ITagSpecificValidator
    {
        private readonly string[] firstPolicyHolderTextFields = new string[]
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
        private readonly string[] emailValidationProperties = new string[]
{
            "CPLEfirstContactPersonEmail"
};

        private readonly string[] numberValidationProperties = new string[]
        {
            "CPLEfirstContactPersonPhone",
            "CPLEfirstContactPersonMobile"
        };

        /// <summary>
        /// These values are read as strings and then parsed, not read as dates.
        /// </summary>
        private readonly string[] DOBValidationProperties = new string[]
        {
            "CPLEfirstContactPersonDateofBirth"
        };


        /// <summary>
        /// Four passes run in order and none stops early, so one call reports every failing field.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            var errors = new List<ValidationFailure>();

            foreach (var item in firstPolicyHolderTextFields)
            {
                var value = JsonHelpers.GetValue<string>(entity, item);
                if (!string.IsNullOrEmpty(value) &&
                    !ValidatorHelpers.IsTextLengthValid(value))
                {
                    errors.Add(new ValidationFailure(item, "Maximum character exceeded."));
                }
            }

            foreach (var item in emailValidationProperties)
            {
                var value = JsonHelpers.GetValue<string>(entity, item);
                if (!string.IsNullOrEmpty(value))
                {
                    // 50 passes and 51 fails. The format check below still runs, so a field can
                    // get two failures.
                    if (value.Length > 50)
                    {
                        errors.Add(new ValidationFailure(item, "Maximum character exceeded."));
                    }

                    if (!ValidatorHelpers.isValidEmail(value))
                    {
                        errors.Add(new ValidationFailure(item, "Invalid Email."));
                    }
                }

            }

            foreach (var item in numberValidationProperties)
            {
                var value = JsonHelpers.GetValue<string>(entity, item);
                if (!string.IsNullOrEmpty(value))
                {
                    if (value.Length > 50)
                    {
                        errors.Add(new ValidationFailure(item, "Maximum character exceeded."));
                    }

                    if (!ValidatorHelpers.IsValidPhoneNumber(value))
                    {
                        errors.Add(new ValidationFailure(item, "Invalid Phone Number."));
                    }
                }
            }

            foreach (var item in DOBValidationProperties)
            {
                var value = JsonHelpers.GetValue<string>(entity, item);
                // Date of birth is optional: a null or empty value skips both the parse and the
                // future-date test.
                if (string.IsNullOrEmpty(value))
                {
                    continue;
                }

                DateTime parsedDate;
                // Parsing uses the current culture's formats. Text that fails is reported under
                // the field's name, and continue skips the future check because there is no date
                // to compare.
                if (!DateTime.TryParse(value, out parsedDate))
                {
                    errors.Add(new ValidationFailure(item, "Invalid Date."));
                    continue;
                }

                // Dropping the time means a value later today, such as today at 23:00, still
                // counts as today and passes the <= test against DateTime.Today.
                var date = parsedDate.Date;
                var isValidDob = date <= DateTime.Today;

                if (!isValidDob)
                {
                    // This failure is keyed by "InvalidDate", not by the field's name as the other
                    // failures are.
                    errors.Add(new ValidationFailure("InvalidDate", "Date should not be future date"));
                }
            }

            return new ValidationResult(errors);
        }
    }
}
