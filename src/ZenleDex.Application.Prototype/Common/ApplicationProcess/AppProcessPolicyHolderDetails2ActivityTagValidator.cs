/*
 * Validates the second policyholder-details form, combining required fields, fields required only
 * by a choice, and format checks for contact data. Each required field gives either a "required"
 * failure or a length failure, never both. Choosing "Other" for country of residence or
 * nationality makes the matching free-text field required. Telephone and email are optional, but
 * when filled they must pass both a format check and a length check.
 */
using System.Collections.Generic;
using FluentValidation.Results;
using Selise.Ecap.Entity;
using Selise.Ecap.TagValidator;

namespace TagValidators.MigratedFromWorkflow.ApplicationProcess
{
    public class AppProcessPolicyHolderDetails2ActivityTagValidator : ITagSpecificValidator
    {
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            var validationFailures = new List<ValidationFailure>();

            foreach (var textField in textRequiredFields)
            {
                var value = entity.GetValue<string>(textField);
                if (string.IsNullOrEmpty(value))
                {
                    // The message is built from the field name, so for example a missing
                    // "Nationality" gives "Nationality is required.".
                    validationFailures.Add(new ValidationFailure(textField, textField + " is required."));
                }
                else
                {
                    if(!value.IsTextLengthValid())
                    {
                        validationFailures.Add(new ValidationFailure(textField, "Maximum character exceeded."));
                    }
                }
            }

            var countryOfReg = entity.GetValue<string>("CountryOfResidenceRegisteredOffice");
            // The comparison is exact and case-sensitive: only the value "Other" makes
            // OtherCountryOfResidenceRegisteredOffice required.
            if (countryOfReg == "Other")
            {
                // The other-country text is read and checked only in this branch, so a value left
                // over from an earlier "Other" answer is ignored when another country is chosen.
                var otherCountyReg = entity.GetValue<string>("OtherCountryOfResidenceRegisteredOffice");
                if (string.IsNullOrEmpty(otherCountyReg))
                {
                    validationFailures.Add(new ValidationFailure("OtherCountryOfResidenceRegisteredOffice", "OtherCountryOfResidenceRegisteredOffice is required."));
                }
                else
                {
                    if (!otherCountyReg.IsTextLengthValid())
                    {
                        validationFailures.Add(new ValidationFailure("OtherCountryOfResidenceRegisteredOffice", "Maximum character exceeded."));
                    }
                }
            }

            var nationality = entity.GetValue<string>("Nationality");
            // Same conditional-required rule as for country of residence, applied to
            // OtherNationality.
            if (nationality == "Other")
            {
                var otherNationality = entity.GetValue<string>("OtherNationality");
                if (string.IsNullOrEmpty(otherNationality))
                {
                    validationFailures.Add(new ValidationFailure("OtherNationality", "OtherNationality is required."));
                }
                else
                {
                    if (!otherNationality.IsTextLengthValid())
                    {
                        validationFailures.Add(new ValidationFailure("OtherNationality", "Maximum character exceeded."));
                    }
                }
            }

            var telephone = entity.GetValue<string>("Telephone");
            if (!string.IsNullOrEmpty(telephone))
            {
                // The format and length checks are independent, so a phone number can get both
                // failures; length uses IsLengthValid, not the free-text limit.
                if(!telephone.IsValidPhoneNumber())
                {
                    validationFailures.Add(new ValidationFailure("Telephone", "Invalid Phone Number."));
                }
                if(!telephone.IsLengthValid())
                {
                    validationFailures.Add(new ValidationFailure("Telephone", "Maximum digit exceeded."));
                }
            }

            var email = entity.GetValue<string>("Email");
            if (!string.IsNullOrEmpty(email))
            {
                // As with the telephone, an email can fail both the format check and the length
                // check at once.
                if (!email.IsValidEmail())
                {
                    validationFailures.Add(new ValidationFailure("Email", "Invalid email address."));
                }
                if (!email.IsLengthValid())
                {
                    validationFailures.Add(new ValidationFailure("Email", "Maximum character exceeded."));
                }
            }

            return new ValidationResult(validationFailures);
        }

        /// <summary>
        /// Every field here must be non-empty; "CountryOfResidenceRegisteredOffice" and
        /// "Nationality" are also the choices that decide whether their "Other" text fields are
        /// required.
        /// </summary>
        private readonly string[] textRequiredFields = new[]
        {
            "AppPHDSalutation",
            "SurnameCorporateName",
            "StreetNameAndNumber",
            "PostcodeAndTownCity",
            "CountryOfResidenceRegisteredOffice",
            "Nationality"
        };
    }
}
