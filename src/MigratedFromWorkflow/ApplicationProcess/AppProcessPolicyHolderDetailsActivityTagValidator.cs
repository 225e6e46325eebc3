/*
 * Validates the policyholder details section of an application. A fixed list of text fields is
 * required and length-checked, and two of them, country of residence and nationality, demand a
 * matching free-text Other value when set to "Other". Contract number, telephone and email are
 * optional but format- or length-checked when present, and the email-requests choice is required,
 * with a request address needed when it is "YES". Every check runs, so one call can return several
 * failures, even for the same field.
 */
using FluentValidation.Results;
using Selise.Ecap.Entity;
using Selise.Ecap.TagValidator;
using System.Collections.Generic;

namespace TagValidators.MigratedFromWorkflow.ApplicationProcess
{
    public class AppProcessPolicyHolderDetailsActivityTagValidator : ITagSpecificValidator
    {
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            var validationFailures = new List<ValidationFailure>();

            // The contract number is optional: an empty or missing value adds nothing, and only a
            // non-empty one is length-checked.
            var contractNumber = JsonHelpers.GetValue<string>(entity, "ContractNumber");
            if (string.IsNullOrEmpty(contractNumber))
            {
            }
            else
            {
                // Uses the general length check, not the text-length check applied to the required
                // fields below.
                if (!ValidatorHelpers.IsLengthValid(contractNumber))
                {
                    validationFailures.Add(new ValidationFailure("ContractNumber", "Maximum character exceeded."));
                }
            }

            // Every key in textRequiredFields must be non-empty; a missing one reports "<key> is
            // required." and skips its length check.
            foreach (var field in textRequiredFields)
            {
                var value = JsonHelpers.GetValue<string>(entity, field);
                if (string.IsNullOrEmpty(value))
                {
                    validationFailures.Add(new ValidationFailure(field, field + " is required."));
                }
                else
                {
                    if (!ValidatorHelpers.IsTextLengthValid(value))
                    {
                        validationFailures.Add(new ValidationFailure(field, "Maximum character exceeded."));
                    }
                }
            }

            var countryOfResidenceRegisteredOffice = JsonHelpers.GetValue<string>(entity, "CountryOfResidenceRegisteredOffice");
            // CountryOfResidenceRegisteredOffice is also in the required list, so a missing
            // country is reported there; this branch only adds the Other-value requirement when
            // the exact string "Other" is chosen.
            if (countryOfResidenceRegisteredOffice == "Other")
            {
                var otherCountryOfResidenceRegisteredOffice = JsonHelpers.GetValue<string>(entity, "OtherCountryOfResidenceRegisteredOffice");
                if (string.IsNullOrEmpty(otherCountryOfResidenceRegisteredOffice))
                {
                    validationFailures.Add(new ValidationFailure("OtherCountryOfResidenceRegisteredOffice", "OtherCountryOfResidenceRegisteredOffice is required."));
                }
                else
                {
                    if (!ValidatorHelpers.IsTextLengthValid(otherCountryOfResidenceRegisteredOffice))
                    {
                        validationFailures.Add(new ValidationFailure("OtherCountryOfResidenceRegisteredOffice", "Maximum character exceeded."));
                    }
                }
            }

            var nationality = JsonHelpers.GetValue<string>(entity, "Nationality");
            // Same pattern as the country: only the exact, case-sensitive value "Other" makes
            // OtherNationality required.
            if (nationality == "Other")
            {
                var otherNationality = JsonHelpers.GetValue<string>(entity, "OtherNationality");
                if (string.IsNullOrEmpty(otherNationality))
                {
                    validationFailures.Add(new ValidationFailure("OtherNationality", "OtherNationality is required."));
                }
                else
                {
                    if (!ValidatorHelpers.IsTextLengthValid(otherNationality))
                    {
                        validationFailures.Add(new ValidationFailure("OtherNationality", "Maximum character exceeded."));
                    }
                }
            }

            var telephone = JsonHelpers.GetValue<string>(entity, "Telephone");
            if (!string.IsNullOrEmpty(telephone))
            {
                // Format and length checks run independently, so a long malformed number yields
                // two failures.
                if (!ValidatorHelpers.IsValidPhoneNumber(telephone))
                {
                    validationFailures.Add(new ValidationFailure("Telephone", "Invalid Phone Number."));
                }
                if (!ValidatorHelpers.IsLengthValid(telephone))
                {
                    validationFailures.Add(new ValidationFailure("Telephone", "Maximum digit exceeded."));
                }

            }

            var email = JsonHelpers.GetValue<string>(entity, "Email");
            if (!string.IsNullOrEmpty(email))
            {
                // Email is optional; when present it gets the same format-then-length pair of
                // checks as RequestByEmailAddress below.
                if (!ValidatorHelpers.IsValidEmail(email))
                {
                    validationFailures.Add(new ValidationFailure("Email", "Invalid email address."));
                }
                if (!ValidatorHelpers.IsLengthValid(email))
                {
                    validationFailures.Add(new ValidationFailure("Email", "Maximum character exceeded."));
                }
            }

            var requestsByEmailOrFax = JsonHelpers.GetValue<string>(entity, "RequestsByEmailOrFax");
            // Unlike the optional contact fields, this choice must always be present.
            if (string.IsNullOrEmpty(requestsByEmailOrFax))
            {
                validationFailures.Add(new ValidationFailure("RequestsByEmailOrFax","This field is required."));
            }
            else
            {
                // Only "YES" requires a request address; any other non-empty value, such as "NO",
                // adds no further checks.
                if (requestsByEmailOrFax == "YES")
                {
                    var requestByEmailAddress = JsonHelpers.GetValue<string>(entity, "RequestByEmailAddress");
                    if (string.IsNullOrEmpty(requestByEmailAddress))
                    {
                        validationFailures.Add(new ValidationFailure("RequestByEmailAddress","requestByEmailAddress is required."));
                    }
                    else
                    {
                        if (!ValidatorHelpers.IsValidEmail(requestByEmailAddress))
                        {
                            validationFailures.Add(new ValidationFailure("RequestByEmailAddress", "Invalid email address."));
                        }
                        if (!ValidatorHelpers.IsLengthValid(requestByEmailAddress))
                        {
                            validationFailures.Add(new ValidationFailure("RequestByEmailAddress", "Maximum character exceeded."));
                        }
                    }
                }
            }

            return new ValidationResult(validationFailures);
        }

        /// <summary>
        /// Keys that must be non-empty and within the text length limit; adding a key here makes
        /// that field mandatory.
        /// </summary>
        private readonly string[] textRequiredFields =
        {
            "AppPHDSalutation",
            "SurnameCorporateName",
            "StreetNameAndNumber",
            "PostcodeAndTownCity",
            "CountryOfResidenceRegisteredOffice",
            "Nationality",
        };
    }
}
