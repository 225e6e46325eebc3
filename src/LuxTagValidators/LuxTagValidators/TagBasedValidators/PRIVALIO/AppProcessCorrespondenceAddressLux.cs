/*
 * Validates a correspondence-address entity: each answer is read by key, the rules run in order,
 * and each breach adds a ValidationFailure named after its key to a list returned inside a
 * ValidationResult. The CorrespondenceAddress choice is always required. Only the exact value
 * "Other_Address" makes the six name and address fields required. The date, place, marital status,
 * occupation and identity-number fields are required whatever that choice is.
 */
using System;
using System.Collections.Generic;
using FluentValidation.Results;
using Selise.Ecap.Entity;
using Selise.Ecap.TagValidator;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators.TagBasedValidators.PRIVALIO
{
    /// <summary>
    /// Declares no fields; all input comes from the entity passed to IsSatisfiedby.
    /// </summary>
    public class AppProcessCorrespondenceAddressLux : ITagSpecificValidator
    {
        /// <summary>
        /// Every check runs with no early exit, and each of the twelve fields adds at most one
        /// failure, so one entity can yield up to twelve failures.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            List<ValidationFailure> validationFailures = new List<ValidationFailure>();
         
            // CorrespondenceAddress is checked itself and also acts as the selector for the six
            // fields after it.
            var CorrespondenceAddress = JsonHelpers.GetValue<string>(entity, "CorrespondenceAddress");
            var CorrespondenceAddressSalutation = JsonHelpers.GetValue<string>(entity, "CorrespondenceAddressSalutation");
            var CorrespondenceAddressSurnameCorporateName = JsonHelpers.GetValue<string>(entity, "CorrespondenceAddressSurnameCorporateName");
            var CorrespondenceAddressFirstName = JsonHelpers.GetValue<string>(entity, "CorrespondenceAddressFirstName");
            var CorrespondenceAddressStreetNameAndNumber = JsonHelpers.GetValue<string>(entity, "CorrespondenceAddressStreetNameAndNumber");
            var CorrespondenceAddressPostcodeAndTownCity = JsonHelpers.GetValue<string>(entity, "CorrespondenceAddressPostcodeAndTownCity");
            var CorrespondenceAddressCountry = JsonHelpers.GetValue<string>(entity, "CorrespondenceAddressCountry");
            // Read as DateTime, so only ValidatorHelpers.IsValidDate judges it; it has no empty
            // test.
            var CorrespondenceAddressDateOfBirthIncorporation = JsonHelpers.GetValue<DateTime>(entity, "CorrespondenceAddressDateOfBirthIncorporation");
            var CorrespondenceAddressPlaceOfBirthIncorporation = JsonHelpers.GetValue<string>(entity, "CorrespondenceAddressPlaceOfBirthIncorporation");
            var CorrespondenceAddressMaritalStatus = JsonHelpers.GetValue<string>(entity, "CorrespondenceAddressMaritalStatus");
            var CorrespondenceAddressOccupation = JsonHelpers.GetValue<string>(entity, "CorrespondenceAddressOccupation");
            var CorrespondenceAddressPassportNationalIdentityNumber = JsonHelpers.GetValue<string>(entity, "CorrespondenceAddressPassportNationalIdentityNumber");
           
            // Required-text rule: it fails on null or empty, or when IsTextLengthValid rejects the
            // value. The || short-circuits before IsTextLengthValid sees an empty value.
            if (string.IsNullOrEmpty(CorrespondenceAddress) || !ValidatorHelpers.IsTextLengthValid(CorrespondenceAddress))
            {
                validationFailures.Add(new ValidationFailure("CorrespondenceAddress",
                    "Validation failed."));
            }
            // Exact, case-sensitive match. "other_address" or any other value leaves the six
            // fields unchecked, even if they hold text that would be rejected. Each of the six ifs
            // repeats this test, so a change to the selector literal must be made in all of them.
            if (!string.IsNullOrEmpty(CorrespondenceAddress) && CorrespondenceAddress == "Other_Address")
            {
                if (string.IsNullOrEmpty(CorrespondenceAddressSalutation) || !ValidatorHelpers.IsTextLengthValid(CorrespondenceAddressSalutation))
                {
                    validationFailures.Add(new ValidationFailure("CorrespondenceAddressSalutation",
                        "Validation failed."));
                }
            }
            if (!string.IsNullOrEmpty(CorrespondenceAddress) && CorrespondenceAddress == "Other_Address")
            {
                if (string.IsNullOrEmpty(CorrespondenceAddressSurnameCorporateName) || !ValidatorHelpers.IsTextLengthValid(CorrespondenceAddressSurnameCorporateName))
                {
                    validationFailures.Add(new ValidationFailure("CorrespondenceAddressSurnameCorporateName",
                        "Validation failed."));
                }
            }
            if (!string.IsNullOrEmpty(CorrespondenceAddress) && CorrespondenceAddress == "Other_Address")
            {
                // Unlike the first names in AppProcessCompanyActivityLux, this first name uses the
                // required rule, so an empty value fails when the gate is open.
                if (string.IsNullOrEmpty(CorrespondenceAddressFirstName) || !ValidatorHelpers.IsTextLengthValid(CorrespondenceAddressFirstName))
                {
                    validationFailures.Add(new ValidationFailure("CorrespondenceAddressFirstName",
                        "Validation failed."));
                }
            }
            if (!string.IsNullOrEmpty(CorrespondenceAddress) && CorrespondenceAddress == "Other_Address")
            {
                if (string.IsNullOrEmpty(CorrespondenceAddressStreetNameAndNumber) || !ValidatorHelpers.IsTextLengthValid(CorrespondenceAddressStreetNameAndNumber))
                {
                    validationFailures.Add(new ValidationFailure("CorrespondenceAddressStreetNameAndNumber",
                        "Validation failed."));
                }
            }
            if (!string.IsNullOrEmpty(CorrespondenceAddress) && CorrespondenceAddress == "Other_Address")
            {
                if (string.IsNullOrEmpty(CorrespondenceAddressPostcodeAndTownCity) || !ValidatorHelpers.IsTextLengthValid(CorrespondenceAddressPostcodeAndTownCity))
                {
                    validationFailures.Add(new ValidationFailure("CorrespondenceAddressPostcodeAndTownCity",
                        "Validation failed."));
                }
            }
            if (!string.IsNullOrEmpty(CorrespondenceAddress) && CorrespondenceAddress == "Other_Address")
            {
                if (string.IsNullOrEmpty(CorrespondenceAddressCountry) || !ValidatorHelpers.IsTextLengthValid(CorrespondenceAddressCountry))
                {
                    validationFailures.Add(new ValidationFailure("CorrespondenceAddressCountry",
                        "Validation failed."));
                }
            }
            // The checks from here on sit outside the address gate. These five fields are required
            // even when CorrespondenceAddress holds another choice or is missing.
            if (!ValidatorHelpers.IsValidDate(CorrespondenceAddressDateOfBirthIncorporation))
            {
                validationFailures.Add(new ValidationFailure("CorrespondenceAddressDateOfBirthIncorporation",
                    "Validation failed."));
            }
            if (string.IsNullOrEmpty(CorrespondenceAddressPlaceOfBirthIncorporation) || !ValidatorHelpers.IsTextLengthValid(CorrespondenceAddressPlaceOfBirthIncorporation))
            {
                validationFailures.Add(new ValidationFailure("CorrespondenceAddressPlaceOfBirthIncorporation",
                    "Validation failed."));
            }
            if (string.IsNullOrEmpty(CorrespondenceAddressMaritalStatus) || !ValidatorHelpers.IsTextLengthValid(CorrespondenceAddressMaritalStatus))
            {
                validationFailures.Add(new ValidationFailure("CorrespondenceAddressMaritalStatus",
                    "Validation failed."));
            }
            if (string.IsNullOrEmpty(CorrespondenceAddressOccupation) || !ValidatorHelpers.IsTextLengthValid(CorrespondenceAddressOccupation))
            {
                validationFailures.Add(new ValidationFailure("CorrespondenceAddressOccupation",
                    "Validation failed."));
            }
            if (string.IsNullOrEmpty(CorrespondenceAddressPassportNationalIdentityNumber) || !ValidatorHelpers.IsTextLengthValid(CorrespondenceAddressPassportNationalIdentityNumber))
            {
                validationFailures.Add(new ValidationFailure("CorrespondenceAddressPassportNationalIdentityNumber",
                    "Validation failed."));
            }
            // An empty list gives a result whose IsValid is true; otherwise each failure names its
            // key and carries the same generic message.
            return new ValidationResult(validationFailures);
        }
    }
}
