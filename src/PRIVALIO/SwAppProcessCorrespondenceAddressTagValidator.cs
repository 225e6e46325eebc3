/*
 * Validates the legal representative and correspondence address section of an entity. Two selector
 * fields decide which groups of fields are required. The legal representative details are checked
 * only when AddLegalRepresentative is exactly "YES", and the alternative address details only when
 * CorrespondenceAddress is exactly "Other_Address". Every check appends a failure keyed by the
 * field name and none stops the run, so the result lists all failing fields together.
 */
using System;
using System.Collections.Generic;
using FluentValidation.Results;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.TagValidator;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators.TagBasedValidators.PRIVALIO
{
    public class SwAppProcessCorrespondenceAddressTagValidator : ITagSpecificValidator
    {
        /// <summary>
        /// All values are read up front, including those of groups that may be skipped. The checks
        /// then run in field order, and the returned ValidationResult carries the failures in that
        /// order.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            var errorList = new List<ValidationFailure>();
            string AddLegalRepresentative = JsonHelpers.GetValue<string>(entity, "AddLegalRepresentative");
            string LegalRepresentativeTitle = JsonHelpers.GetValue<string>(entity, "LegalRepresentativeTitle");
            string LegalRepresentativeSurname = JsonHelpers.GetValue<string>(entity, "LegalRepresentativeSurname");
            string LegalRepresentativeFirstName = JsonHelpers.GetValue<string>(entity, "LegalRepresentativeFirstName");
            string LegalRepresentativeStreetName = JsonHelpers.GetValue<string>(entity, "LegalRepresentativeStreetName");
            string LegalRepresentativePostCode = JsonHelpers.GetValue<string>(entity, "LegalRepresentativePostCode");
            string LegalRepresentativeCountry = JsonHelpers.GetValue<string>(entity, "LegalRepresentativeCountry");
            // Read as a DateTime, which is a value type and so cannot be null here; its only check
            // is IsValidDateOfBirth rather than an emptiness test.
            DateTime LegalRepresentativeBirthDate = JsonHelpers.GetValue<DateTime>(entity, "LegalRepresentativeBirthDate");
            string CorrespondenceAddress = JsonHelpers.GetValue<string>(entity, "CorrespondenceAddress");
            string CorrespondenceAddressSalutation = JsonHelpers.GetValue<string>(entity, "CorrespondenceAddressSalutation");
            string CorrespondenceAddressSurnameCorporateName = JsonHelpers.GetValue<string>(entity, "CorrespondenceAddressSurnameCorporateName");
            string CorrespondenceAddressStreetNameAndNumber = JsonHelpers.GetValue<string>(entity, "CorrespondenceAddressStreetNameAndNumber");
            string CorrespondenceAddressPostcodeAndTownCity = JsonHelpers.GetValue<string>(entity, "CorrespondenceAddressPostcodeAndTownCity");
            string CorrespondenceAddressCountry = JsonHelpers.GetValue<string>(entity, "CorrespondenceAddressCountry");
            string CorrespondenceAddressEmail = JsonHelpers.GetValue<string>(entity, "CorrespondenceAddressEmail");
            // Read as a bool; when true, the email requirement under the other-address branch is
            // waived.
            bool CorrespondenceAddressEmailNotApplicable = JsonHelpers.GetValue<bool>(entity, "CorrespondenceAddressEmailNotApplicable");
            // The selector itself must be non-empty and pass the text length rule whatever its
            // value, so any text passes this check, not only "YES" or "NO".
            if (string.IsNullOrEmpty(AddLegalRepresentative) || !ValidatorHelpers.IsTextLengthValid(AddLegalRepresentative))
            {
                errorList.Add(new ValidationFailure("AddLegalRepresentative", "Validation failed."));
            }
            // The comparison is exact and case-sensitive: "YES" enables the seven legal
            // representative checks below, while "yes" or "NO" passes the check above and skips
            // them all.
            if (AddLegalRepresentative == "YES")
            {
                if (string.IsNullOrEmpty(LegalRepresentativeTitle) || !ValidatorHelpers.IsTextLengthValid(LegalRepresentativeTitle))
                {
                    errorList.Add(new ValidationFailure("LegalRepresentativeTitle", "Validation failed."));
                }
                if (string.IsNullOrEmpty(LegalRepresentativeSurname) || !ValidatorHelpers.IsTextLengthValid(LegalRepresentativeSurname))
                {
                    errorList.Add(new ValidationFailure("LegalRepresentativeSurname", "Validation failed."));
                }
                if (string.IsNullOrEmpty(LegalRepresentativeFirstName) || !ValidatorHelpers.IsTextLengthValid(LegalRepresentativeFirstName))
                {
                    errorList.Add(new ValidationFailure("LegalRepresentativeFirstName", "Validation failed."));
                }
                if (string.IsNullOrEmpty(LegalRepresentativeStreetName) || !ValidatorHelpers.IsTextLengthValid(LegalRepresentativeStreetName))
                {
                    errorList.Add(new ValidationFailure("LegalRepresentativeStreetName", "Validation failed."));
                }
                if (string.IsNullOrEmpty(LegalRepresentativePostCode) || !ValidatorHelpers.IsTextLengthValid(LegalRepresentativePostCode))
                {
                    errorList.Add(new ValidationFailure("LegalRepresentativePostCode", "Validation failed."));
                }
                if (string.IsNullOrEmpty(LegalRepresentativeCountry) || !ValidatorHelpers.IsTextLengthValid(LegalRepresentativeCountry))
                {
                    errorList.Add(new ValidationFailure("LegalRepresentativeCountry", "Validation failed."));
                }
                // No null guard is possible or needed for a DateTime; whether the value read for
                // this field is accepted is decided entirely by IsValidDateOfBirth.
                if (!ValidatorHelpers.IsValidDateOfBirth(LegalRepresentativeBirthDate))
                {
                    errorList.Add(new ValidationFailure("LegalRepresentativeBirthDate", "Validation failed."));
                }
            }
            // Required in every case, independent of the legal representative branch, so an entity
            // without a legal representative still fails here when this value is empty.
            if (string.IsNullOrEmpty(CorrespondenceAddress) || !ValidatorHelpers.IsTextLengthValid(CorrespondenceAddress))
            {
                errorList.Add(new ValidationFailure("CorrespondenceAddress", "Validation failed."));
            }
            // The IsNullOrEmpty guard and the equality test both reject null. Only the exact
            // string "Other_Address" opens the group of five address fields and the optional
            // email, so any other non-empty value leaves those fields unchecked.
            if (!string.IsNullOrEmpty(CorrespondenceAddress) && CorrespondenceAddress == "Other_Address")
            {
                if (string.IsNullOrEmpty(CorrespondenceAddressSalutation) || !ValidatorHelpers.IsTextLengthValid(CorrespondenceAddressSalutation))
                {
                    errorList.Add(new ValidationFailure("CorrespondenceAddressSalutation", "Validation failed."));
                }
                if (string.IsNullOrEmpty(CorrespondenceAddressSurnameCorporateName) || !ValidatorHelpers.IsTextLengthValid(CorrespondenceAddressSurnameCorporateName))
                {
                    errorList.Add(new ValidationFailure("CorrespondenceAddressSurnameCorporateName", "Validation failed."));
                }
                if (string.IsNullOrEmpty(CorrespondenceAddressStreetNameAndNumber) || !ValidatorHelpers.IsTextLengthValid(CorrespondenceAddressStreetNameAndNumber))
                {
                    errorList.Add(new ValidationFailure("CorrespondenceAddressStreetNameAndNumber", "Validation failed."));
                }
                if (string.IsNullOrEmpty(CorrespondenceAddressPostcodeAndTownCity) || !ValidatorHelpers.IsTextLengthValid(CorrespondenceAddressPostcodeAndTownCity))
                {
                    errorList.Add(new ValidationFailure("CorrespondenceAddressPostcodeAndTownCity", "Validation failed."));
                }
                if (string.IsNullOrEmpty(CorrespondenceAddressCountry) || !ValidatorHelpers.IsTextLengthValid(CorrespondenceAddressCountry))
                {
                    errorList.Add(new ValidationFailure("CorrespondenceAddressCountry", "Validation failed."));
                }
                // Example: with CorrespondenceAddress "Other_Address", the not-applicable flag
                // false and an empty email, one CorrespondenceAddressEmail failure is added; with
                // the flag true the email is not inspected at all.
                if (!CorrespondenceAddressEmailNotApplicable)
                {
                    if (string.IsNullOrEmpty(CorrespondenceAddressEmail) || !ValidatorHelpers.IsTextLengthValid(CorrespondenceAddressEmail))
                    {
                        errorList.Add(new ValidationFailure("CorrespondenceAddressEmail", "Validation failed."));
                    }
                }
            }


            // Returned even when both branches were skipped; in that case only the two selector
            // checks could have produced failures.
            return new ValidationResult(errorList);
        }
    }
}
