/*
 * Validates a company-activity entity that can describe one or two legal representatives and
 * collects every length or date failure in one result. General text fields and the first
 * representative's name and country fields are always length-checked when filled, and the first
 * representative's birth date must parse through IsValidDate when present. The second
 * representative's name fields and birth date are checked only when the
 * "CompanyActivityAddAnother" answer is exactly "YES". Empty values never fail, so this validator
 * enforces formats, not presence.
 */
using System.Collections.Generic;
using FluentValidation.Results;
using Selise.Ecap.Entity;
using Selise.Ecap.TagValidator;

namespace TagValidators.MigratedFromWorkflow.ApplicationProcess
{
    public class AppProcessCompanyActivityTagValidator : ITagSpecificValidator
    {
        /// <summary>
        /// The checks run in this order: general text fields, first representative, first birth
        /// date, then the optional second representative.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            var  validationFailures = new List<ValidationFailure>();

            foreach (var textField in textFields)
            {
                var value = entity.GetValue<string>(textField);
                if (!string.IsNullOrEmpty(value) && !value.IsTextLengthValid())
                {
                    validationFailures.Add(new ValidationFailure(textField, "Maximum character exceeded."));
                }
            }

            // The list name says "required", but an empty value is skipped here with no failure,
            // so these fields get the same length-only rule as textFields.
            foreach (var textRequiredField in textRequiredFieldsForFirstLegalRepresentative)
            {
                var value = entity.GetValue<string>(textRequiredField);
                if (!string.IsNullOrEmpty(value))
                {
                    if (!value.IsTextLengthValid())
                    {
                        validationFailures.Add(new ValidationFailure(textRequiredField, "Maximum character exceeded."));
                    }
                }
            }

            // The date is held as a string, and IsValidDate decides its accepted format; an empty
            // date is not checked.
            var dateOfBirth = entity.GetValue<string>("CompanyActivityDateOfBirth");
            if (!string.IsNullOrEmpty(dateOfBirth))
            {
                if (!dateOfBirth.IsValidDate())
                {
                    validationFailures.Add(new ValidationFailure("CompanyActivityDateOfBirth", "Invalid Date."));
                }
            }

            var addAnother = entity.GetValue<string>("CompanyActivityAddAnother");
            // This is an exact, case-sensitive match: "yes" or "Yes" leaves the second
            // representative unchecked.
            if (addAnother == "YES")
            {
                foreach (var textRequiredField in textRequiredFieldsForSecondLegalRepresentative)
                {
                    var value = entity.GetValue<string>(textRequiredField);
                    if (!string.IsNullOrEmpty(value))
                    {
                        if (!value.IsTextLengthValid())
                        {
                            validationFailures.Add(new ValidationFailure(textRequiredField, "Maximum character exceeded."));
                        }
                    }
                }
                // Same rule as the first birth date, applied only inside the "YES" branch.
                var dateOfBirth2 = entity.GetValue<string>("CompanyActivityDateOfBirthR2");
                if (!string.IsNullOrEmpty(dateOfBirth2))
                {
                    if (!dateOfBirth2.IsValidDate())
                    {
                        validationFailures.Add(new ValidationFailure("CompanyActivityDateOfBirthR2", "Invalid Date."));
                    }
                }
            }

            return new ValidationResult(validationFailures);
        }

        /// <summary>
        /// Includes the second representative's address and signature fields (the R2 names), which
        /// are length-checked even when "CompanyActivityAddAnother" is not "YES".
        /// </summary>
        private readonly string[] textFields = new[]
        {
            "CompanyActivityActivity",
            "CompanyActivityTurnover",
            "CompanyActivityNumberOfEmployees",
            "CompanyActivityPrincipalShareholders",
            "CompanyActivityStreetNameAndNumber",
            "CompanyActivityPostcodeAndTownCity",
            "CompanyActivityExtentOfPowerOfSignature",
            "CompanyActivityStreetNameAndNumberR2",
            "CompanyActivityPostcodeAndTownCityR2",
            "CompanyActivityExtentOfPowerOfSignatureR2",
            "CompanyActivityGiinReporting",
            "CompanyActivityGiinParticipating",
            "CompanyActivityGiinRegistered",
            "CompanyActivityGiinSponsored",
            "CompanyActivityGiinExempt"
        };

        private readonly string[] textRequiredFieldsForFirstLegalRepresentative = new[]
        {
            "CompanyActivitySurname",
            "CompanyActivityFirstName",
            "CompanyActivityCountry",
            "CompanyActivityNationality"
        };

        /// <summary>
        /// Checked only when "CompanyActivityAddAnother" is exactly "YES".
        /// </summary>
        private readonly string[] textRequiredFieldsForSecondLegalRepresentative = new[]
        {
            "CompanyActivitySurnameR2",
            "CompanyActivityFirstNameR2",
            "CompanyActivityCountryR2",
            "CompanyActivityNationalityR2"
        };
    }
}
