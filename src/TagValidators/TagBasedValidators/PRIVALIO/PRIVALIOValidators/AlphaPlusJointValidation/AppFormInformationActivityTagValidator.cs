/*
 * Validates the policyholder information for the first and second holders on a joint application.
 * Four loops run in a fixed order over text fields, e-mails, phone numbers and dates of birth.
 * Each loop reads values as strings and skips empty ones. Text fields use the shared length rule,
 * e-mails and phones a 50-character cap plus a format check, and dates of birth must parse and not
 * be in the future. All failures collect into a single ValidationResult.
 */
using System;
using System.Collections.Generic;
using FluentValidation.Results;
using Dalsalix.Ecap.Entity;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators.TagBasedValidators.PRIVALIO.AlphaPlusJointValidation
{
    public class AppFormInformationActivityTagValidator : Dalsalix.Ecap.TagValidator.ITagSpecificValidator
    {
        /// <summary>
        /// The list has two parallel blocks of 19 names, first holder then second holder. The
        /// blocks cover identity documents, tax number, birthplace, occupation, address and trust
        /// details.
        /// </summary>
        private readonly string[] firstPolicyHolderTextFields =
        {
            "PHIfirstPolicyHolderFamilyName",
            "PHIfirstPolicyHolderGivenName",
            "PHIfirstPolicyHolderAliases",
            "PHIfirstPolicyHolderRelationship",
            "PHIfirstPolicyHolderUniqueDocNo",
            "PHIfirstPolicyHolderUniqueDocNo2",
            "PHIfirstPolicyHolderUniqueDocNo3",
            "PHIfirstPolicyHolderUniqueDocOther",
            "PHIfirstPolicyHolderUniqueDocNo4",
            "PHIfirstPolicyHolderTIN",
            "PHIfirstPolicyHolderPlaceofBirth",
            "PHIfirstPolicyHolderOccupation",
            "PHIfirstPolicyHolderAddress",
            "PHIfirstPolicyHolderAddressStreet",
            "PHIfirstPolicyHolderAddressPostcode",
            "PHIfirstPolicyHolderOccupation2",
            "PHIfirstPolicyHolderIndustry",
            "PHIfirstPolicyHolderNameOfTrust",
            "PHIfirstPolicyHolderTrustGoverning",

            "PHIsecondPolicyHolderFamilyName",
            "PHIsecondPolicyHolderGivenName",
            "PHIsecondPolicyHolderAliases",
            "PHIsecondPolicyHolderRelationship",
            "PHIsecondPolicyHolderUniqueDocNo",
            "PHIsecondPolicyHolderUniqueDocNo2",
            "PHIsecondPolicyHolderUniqueDocNo3",
            "PHIsecondPolicyHolderUniqueDocOther",
            "PHIsecondPolicyHolderUniqueDocNo4",
            "PHIsecondPolicyHolderTIN",
            "PHIsecondPolicyHolderPlaceofBirth",
            "PHIsecondPolicyHolderOccupation",
            "PHIsecondPolicyHolderAddress",
            "PHIsecondPolicyHolderAddressStreet",
            "PHIsecondPolicyHolderAddressPostcode",
            "PHIsecondPolicyHolderOccupation2",
            "PHIsecondPolicyHolderIndustry",
            "PHIsecondPolicyHolderNameOfTrust",
            "PHIsecondPolicyHolderTrustGoverning"

        };

        /// <summary>
        /// One e-mail per holder. Each gets the 50-character cap and then the format check, so one
        /// value can produce both failures.
        /// </summary>
        private readonly string[] emailValidationProperties =
        {
            "PHIfirstPolicyHolderEmail",
            "PHIsecondPolicyHolderEmail",
        };

        /// <summary>
        /// Phone and mobile for each holder share the same two checks.
        /// </summary>
        private readonly string[] numberValidationProperties =
        {
            "PHIfirstPolicyHolderPhone",
            "PHIfirstPolicyHolderMobile",
            "PHIsecondPolicyHolderPhone",
            "PHIsecondPolicyHolderMobile"
        };

        private readonly string[] DOBValidationProperties =
        {
            "PHIfirstPolicyHolderDateofBirth",
            "PHIsecondPolicyHolderDateofBirth",
        };

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            var errors = new List<ValidationFailure>();
            foreach (var property in firstPolicyHolderTextFields)
            {
                var value = entity.GetValue<string>(property);
                // An overlong value in any filled field adds one failure. Empty fields pass.
                if (!string.IsNullOrEmpty(value) && !value.IsTextLengthValid())
                    errors.Add(new ValidationFailure(property, "Maximum character exceeded."));
            }

            foreach (var property in emailValidationProperties)
            {
                var value = entity.GetValue<string>(property);
                if (string.IsNullOrEmpty(value)) continue;

                // The cap is strict: 50 characters passes and 51 fails.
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

                // This runs whether or not the length check failed.
                if (!value.IsValidPhoneNumber())
                    errors.Add(new ValidationFailure(property, "Invalid Phone Number."));

            }
            foreach (var property in DOBValidationProperties)
            {
                var value = entity.GetValue<string>(property);
                DateTime parsedDate;
                // Only a non-empty value that TryParse rejects is reported as "Invalid Date.". The
                // parse uses the current culture, so the same text can pass or fail depending on
                // the server settings.
                if (!string.IsNullOrEmpty(value) && !DateTime.TryParse(value, out parsedDate))
                {
                    errors.Add(new ValidationFailure(property, "Invalid Date."));
                    // Continuing skips the conversion below, which would otherwise be handed text
                    // that does not parse.
                    continue;
                }
                // Empty dates reach this line without a failure and are skipped here, so the date
                // of birth is optional.
                if (string.IsNullOrEmpty(value)) continue;
                // The value is parsed a second time. This step is reached only after TryParse has
                // accepted it, and the time of day is dropped.
                var dateofBirth = Convert.ToDateTime(value).Date;
                // The comparison is strict, so a date equal to today passes. If today is the 10th,
                // the 11th fails and the 10th does not.
                if (dateofBirth > DateTime.Today)
                {
                    // This uses the fixed key "InvalidDate" rather than the field name. If both
                    // holders give future dates, the result holds two identical failures.
                    errors.Add(new ValidationFailure("InvalidDate", "Date should not be future date"));
                }
            }
            return new ValidationResult(errors);
        }
    }
}
