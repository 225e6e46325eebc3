/*
 * Validates the insured-person section for the first and second insured on a joint application. In
 * sequence it checks text-field lengths, e-mail length and format, phone length and format, and
 * date of birth parsing and future-date rules. Each loop reads string values from the entity and
 * skips empty ones. Every failure found is added to one list returned as the ValidationResult.
 */
using System;
using System.Collections.Generic;
using FluentValidation.Results;
using Dalsalix.Ecap.Entity;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators.TagBasedValidators.PRIVALIO.AlphaPlusJointValidation
{
    public class AppFormInsuredActivityTagValidator : Dalsalix.Ecap.TagValidator.ITagSpecificValidator
    {
        /// <summary>
        /// The first insured has 16 text fields here and the second has 15. The second block has no
        /// UniqueDocOther entry, so that field is never length-checked for the second insured.
        /// </summary>
        private readonly string[] firstPolicyHolderTextFields =
        {
            "INSfirstInsuredPersonFamilyName",
            "INSfirstInsuredPersonGivenName",
            "INSfirstInsuredPersonAliases",
            "INSfirstInsuredPersonUniqueDocNo",
            "INSfirstInsuredPersonUniqueDocNo2",
            "INSfirstInsuredPersonUniqueDocOther",
            "INSfirstInsuredPersonUniqueDocNo3",
            "INSfirstInsuredPersonTIN",
            "INSfirstInsuredPersonPlaceofBirth",
            "INSfirstInsuredPersonOccupation",
            "INSfirstInsuredPersonAddress",
            "INSfirstInsuredPersonAddressStreet",
            "INSfirstInsuredPersonAddressPostcode",
            "INSfirstInsuredPersonMailingAddress",
            "INSfirstInsuredPersonMailingaddressStreet",
            "INSfirstInsuredPersonMailingAddressPostcode",

            "INSsecondInsuredPersonFamilyName",
            "INSsecondInsuredPersonGivenName",
            "INSsecondInsuredPersonAliases",
            "INSsecondInsuredPersonUniqueDocNo",
            "INSsecondInsuredPersonUniqueDocNo2",
            "INSsecondInsuredPersonUniqueDocNo3",
            "INSsecondInsuredPersonTIN",
            "INSsecondInsuredPersonPlaceofBirth",
            "INSsecondInsuredPersonOccupation",
            "INSsecondInsuredPersonAddress",
            "INSsecondInsuredPersonAddressStreet",
            "INSsecondInsuredPersonAddressPostcode",
            "INSsecondInsuredPersonMailingAddress",
            "INSsecondInsuredPersonMailingaddressStreet",
            "INSsecondInsuredPersonMailingAddressPostcode"

        };

        private readonly string[] emailValidationProperties =
        {
            "INSfirstInsuredPersonEmail",
            "INSsecondInsuredPersonEmail",
        };

        /// <summary>
        /// The second insured's numbers come first, so their failures appear before the first
        /// insured's in the result.
        /// </summary>
        private readonly string[] numberValidationProperties =
        {
            "INSsecondInsuredPersonPhone",
            "INSsecondInsuredPersonMobile",
            "INSfirstInsuredPersonPhone",
            "INSfirstInsuredPersonMobile"
        };

        private readonly string[] DOBValidationProperties =
        {
            "INSfirstInsuredPersonDateofBirth",
            "INSsecondInsuredPersonDateofBirth",
        };

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            var errors = new List<ValidationFailure>();
            foreach (var property in firstPolicyHolderTextFields)
            {
                var value = entity.GetValue<string>(property);
                // The check runs only for filled fields. Each failing field adds exactly one
                // length failure.
                if (!string.IsNullOrEmpty(value) && !value.IsTextLengthValid())
                    errors.Add(new ValidationFailure(property, "Maximum character exceeded."));
            }

            foreach (var property in emailValidationProperties)
            {
                var value = entity.GetValue<string>(property);
                if (string.IsNullOrEmpty(value)) continue;

                // A value over 50 characters is reported, and the format check below still runs on
                // it.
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

                // A number can fail this check and the length check at the same time.
                if (!value.IsValidPhoneNumber())
                    errors.Add(new ValidationFailure(property, "Invalid Phone Number."));

            }
            foreach (var property in DOBValidationProperties)
            {
                var value = entity.GetValue<string>(property);

                DateTime parsedDate;
                // A non-empty value that the current-culture parse rejects gets "Invalid Date."
                // under its own property name.
                if (!string.IsNullOrEmpty(value) && !DateTime.TryParse(value, out parsedDate))
                {
                    errors.Add(new ValidationFailure(property, "Invalid Date."));
                    // Skipping ahead keeps the unparseable text away from Convert.ToDateTime
                    // below.
                    continue;
                }
                // An empty date of birth is accepted without any failure.
                if (string.IsNullOrEmpty(value)) continue;
                // Reached only for values TryParse accepted. The time part is dropped so the
                // comparison is by day.
                var dateofBirth = Convert.ToDateTime(value).Date;
                // Today's date passes, and any later day fails with the "InvalidDate" key shared
                // by both insured persons.
                if (dateofBirth > DateTime.Today)
                {
                    errors.Add(new ValidationFailure("InvalidDate", "Date should not be future date"));
                }
            }
            return new ValidationResult(errors);
        }
    }
}
