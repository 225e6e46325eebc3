/*
 * Validates the authorised-recipient section of an application form entity. Name and address
 * fields get the shared text-length rule. The e-mail field and the two phone fields are each
 * capped at 50 characters and then format-checked. Failures from all three loops collect in one
 * list, and empty values are never reported.
 */
using System.Collections.Generic;
using FluentValidation.Results;
using Dalsalix.Ecap.Entity;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators.TagBasedValidators.PRIVALIO.AlphaPlusJointValidation
{
    public class AppFormAuthorisedRecipientActivityTagValidator : Dalsalix.Ecap.TagValidator.ITagSpecificValidator
    {
        /// <summary>
        /// Address parts are checked one by one, so an overlong street and an overlong postcode
        /// give two separate failures.
        /// </summary>
        private readonly string[] firstPolicyHolderTextFields =
        {
            "AUauthorisedRecepientFullName",
            "AUauthorisedRecepientForthe",
            "AUauthorisedRecepientAddress",
            "AUauthorisedRecepientAddressStreet",
            "AUauthorisedRecepientAddressPostcode"
        };


        /// <summary>
        /// Only one e-mail property is listed, but the loop handles any number the same way.
        /// </summary>
        private readonly string[] emailValidationProperties =
        {
            "AUauthorisedRecepientEmail"
        };

        /// <summary>
        /// Phone and mobile share the same rules: the 50-character cap and then the phone format
        /// check.
        /// </summary>
        private readonly string[] numberValidationProperties =
        {
            "AUauthorisedRecepientPhone",
            "AUauthorisedRecepientMobile"
        };

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            var errors = new List<ValidationFailure>();
            foreach (var property in firstPolicyHolderTextFields)
            {
                var value = entity.GetValue<string>(property);
                // The length rule runs only when the field has content.
                if (!string.IsNullOrEmpty(value) && !value.IsTextLengthValid())
                    errors.Add(new ValidationFailure(property, "Maximum character exceeded."));
            }

            foreach (var property in emailValidationProperties)
            {
                var value = entity.GetValue<string>(property);
                // A blank e-mail is accepted without any format check.
                if (string.IsNullOrEmpty(value)) continue;

                // Exactly 50 characters passes; 51 fails.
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

                // This check runs even after a length failure, so one value can report both
                // problems.
                if (!value.IsValidPhoneNumber())
                    errors.Add(new ValidationFailure(property, "Invalid Phone Number."));
            }

            // Failures from all three loops are returned in the order the loops ran.
            return new ValidationResult(errors);
        }
    }
}
