using System.Collections.Generic;
using FluentValidation.Results;
using Dalsalix.Ecap.Entity;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators.TagBasedValidators.PRIVALIO.AlphaPlusJointValidation
{
    public class AppFormAnnexIActivityTagValidator : Dalsalix.Ecap.TagValidator.ITagSpecificValidator
    {
        /// <summary>
        /// These fields need only the shared text-length rule. Each name must match the property
        /// name the entity uses, because a mismatch reads as empty and silently passes.
        /// </summary>
        private readonly string[] firstPolicyHolderTextFields =
        {
            "AnnexIpolicyNumber",
            "AnnexIfullName",
            "AnnexIuniqueIdentifier",
            "AnnexIcorporationFullName",
            "AnnexIcorporationContactPerson",
            "AnnexIcorporationAddress",
            "AnnexIcorporationStreet",
            "AnnexIcorporationPostcode",
            "AnnexIcorporationFax",
            "AnnexIcustodianFullName",
            "AnnexIcustodianContactPerson",
            "AnnexIcustodianAddress",
            "AnnexIcustodianStreet",
            "AnnexIcustodianPostcode",
            "AnnexIcustodianFax"
        };


        /// <summary>
        /// Each of these gets both the 50-character cap and the e-mail format check.
        /// </summary>
        private readonly string[] emailValidationProperties =
        {
            "AnnexIcustodianEmail",
            "AnnexIcorporationEmail"
        };

        private readonly string[] numberValidationProperties =
        {
            "AnnexIcustodianPhone",
            "AnnexIcorporationPhone"
        };

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            var errors = new List<ValidationFailure>();
            foreach (var property in firstPolicyHolderTextFields)
            {
                var value = entity.GetValue<string>(property);
                // Null and empty values are allowed, so the length rule applies only to text the
                // user actually entered.
                if (!string.IsNullOrEmpty(value) && !value.IsTextLengthValid())
                    errors.Add(new ValidationFailure(property, "Maximum character exceeded."));
            }

            foreach (var property in emailValidationProperties)
            {
                var value = entity.GetValue<string>(property);
                // Skipping empty values keeps an unfilled optional e-mail field from failing the
                // format check.
                if (string.IsNullOrEmpty(value)) continue;

                // The length check and the format check are independent. A 60-character malformed
                // address therefore yields two failures for the same property.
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

                // As with e-mail, a number that is too long and also invalid gets both "Maximum
                // character exceeded." and "Invalid Phone Number.".
                if (!value.IsValidPhoneNumber())
                    errors.Add(new ValidationFailure(property, "Invalid Phone Number."));
            }

            // An empty error list gives a result with no failures, which FluentValidation treats
            // as valid.
            return new ValidationResult(errors);
        }
    }
}
