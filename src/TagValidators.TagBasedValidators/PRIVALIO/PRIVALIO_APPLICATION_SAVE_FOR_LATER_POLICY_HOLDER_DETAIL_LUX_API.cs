/*
 * Validates the policy-holder detail fields of an application. IsSatisfiedby reads each field from
 * the entity with JsonHelpers.GetValue, then runs presence-and-length checks in a fixed order. It
 * records a ValidationFailure named after the field for each value that is null, empty or rejected
 * by ValidatorHelpers.IsTextLengthValid. Most fields are required on every call; the first name,
 * the free-text country and the request e-mail address depend on a flag or a literal answer. All
 * failures are collected and returned together.
 */
namespace TagValidators.TagBasedValidators.PRIVALIO
{
    using FluentValidation.Results;
    using Dalsalix.Ecap.Entity;
    using Dalsalix.Ecap.TagValidator;
    using System.Collections.Generic;
    using TagValidators.MigratedFromWorkflow;

    public class AppProcessPolicyHolderDetailsLuxTagValidator : ITagSpecificValidator
    {
        /// <summary>
        /// Reads the entity but does not throw on bad data; every problem found becomes an entry in
        /// the returned ValidationResult.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            var failures = new List<ValidationFailure>();

            var contractNumber = JsonHelpers.GetValue<string>(entity, "ContractNumber");
            var salutation = JsonHelpers.GetValue<string>(entity, "AppPHDSalutation");
            var physicalPersonsSurname = JsonHelpers.GetValue<string>(entity, "SurnameCorporateName");
            // When this flag is true, FirstName is not checked at all, so an entity with only
            // SurnameCorporateName filled in can still pass.
            var isFirstNameNotApplicable = JsonHelpers.GetValue<bool>(entity, "IsFirstNameNotApplicable");
            var physicalPersonsFirstName = JsonHelpers.GetValue<string>(entity, "FirstName");
            var streetNameAndNumber = JsonHelpers.GetValue<string>(entity, "StreetNameAndNumber");
            var postcodeAndTownCity = JsonHelpers.GetValue<string>(entity, "PostcodeAndTownCity");
            var countryOfResidenceRegisteredOffice = JsonHelpers.GetValue<string>(entity, "CountryOfResidenceRegisteredOffice");
            var countryOfResidenceRegisteredOfficeOther = JsonHelpers.GetValue<string>(entity, "OtherCountryOfResidenceRegisteredOffice");
            var nationality = JsonHelpers.GetValue<string>(entity, "Nationality");
            var telephone = JsonHelpers.GetValue<string>(entity, "Telephone");
            var mobile = JsonHelpers.GetValue<string>(entity, "Mobile");
            var email = JsonHelpers.GetValue<string>(entity, "Email");
            // Read as a string answer rather than a bool. It is itself required, and the e-mail
            // address rule below depends on it equalling YES exactly.
            var isRequestsByEmailOrFax = JsonHelpers.GetValue<string>(entity, "RequestsByEmailOrFax");
            var requestByEmailAddress = JsonHelpers.GetValue<string>(entity, "RequestByEmailAddress");
            if (string.IsNullOrEmpty(contractNumber) || !ValidatorHelpers.IsTextLengthValid(contractNumber))
            {
                failures.Add(new ValidationFailure("ContractNumber", "Validation failed."));
            }

            if (string.IsNullOrEmpty(salutation) || !ValidatorHelpers.IsTextLengthValid(salutation))
            {
                failures.Add(new ValidationFailure("AppPHDSalutation", "Validation failed."));
            }

            if (string.IsNullOrEmpty(physicalPersonsSurname) || !ValidatorHelpers.IsTextLengthValid(physicalPersonsSurname))
            {
                failures.Add(new ValidationFailure("SurnameCorporateName", "Validation failed."));
            }

            // A missing flag only waives the first-name check if GetValue yields false for it,
            // which is the bool default.
            if (!isFirstNameNotApplicable)
            {
                if (string.IsNullOrEmpty(physicalPersonsFirstName) || !ValidatorHelpers.IsTextLengthValid(physicalPersonsFirstName))
                {
                    failures.Add(new ValidationFailure("FirstName", "Validation failed."));
                }
            }

            if (string.IsNullOrEmpty(streetNameAndNumber) || !ValidatorHelpers.IsTextLengthValid(streetNameAndNumber))
            {
                failures.Add(new ValidationFailure("StreetNameAndNumber", "Validation failed."));
            }

            if (string.IsNullOrEmpty(postcodeAndTownCity) || !ValidatorHelpers.IsTextLengthValid(postcodeAndTownCity))
            {
                failures.Add(new ValidationFailure("PostcodeAndTownCity", "Validation failed."));
            }

            if (string.IsNullOrEmpty(countryOfResidenceRegisteredOffice) || !ValidatorHelpers.IsTextLengthValid(countryOfResidenceRegisteredOffice))
            {
                failures.Add(new ValidationFailure("CountryOfResidenceRegisteredOffice", "Validation failed."));
            }
            // The literal here is Other, unlike the OTHER used by the currency check in the nature
            // validator, and the comparison is case-sensitive.
            if (countryOfResidenceRegisteredOffice == "Other")
            {
                if (string.IsNullOrEmpty(countryOfResidenceRegisteredOfficeOther) || !ValidatorHelpers.IsTextLengthValid(countryOfResidenceRegisteredOfficeOther))
                {
                    failures.Add(new ValidationFailure("OtherCountryOfResidenceRegisteredOffice", "Validation failed."));
                }
            }

            if (string.IsNullOrEmpty(nationality) || !ValidatorHelpers.IsTextLengthValid(nationality))
            {
                failures.Add(new ValidationFailure("Nationality", "Validation failed."));
            }

            // Telephone, mobile and e-mail are each required independently; supplying one does not
            // excuse another.
            if (string.IsNullOrEmpty(telephone) || !ValidatorHelpers.IsTextLengthValid(telephone))
            {
                failures.Add(new ValidationFailure("Telephone", "Validation failed."));
            }

            if (string.IsNullOrEmpty(mobile) || !ValidatorHelpers.IsTextLengthValid(mobile))
            {
                failures.Add(new ValidationFailure("Mobile", "Validation failed."));
            }

            if (string.IsNullOrEmpty(email) || !ValidatorHelpers.IsTextLengthValid(email))
            {
                failures.Add(new ValidationFailure("Email", "Validation failed."));
            }

            if (string.IsNullOrEmpty(isRequestsByEmailOrFax) || !ValidatorHelpers.IsTextLengthValid(isRequestsByEmailOrFax))
            {
                failures.Add(new ValidationFailure("RequestsByEmailOrFax", "Validation failed."));
            }

            if (string.IsNullOrEmpty(isRequestsByEmailOrFax) || !ValidatorHelpers.IsTextLengthValid(isRequestsByEmailOrFax))
            {
                failures.Add(new ValidationFailure("RequestsByEmailOrFax", "Validation failed."));
            }
            // For example, RequestsByEmailOrFax = YES with an empty RequestByEmailAddress adds a
            // RequestByEmailAddress failure. With NO, or any value other than YES, the address is
            // never checked.
            if (isRequestsByEmailOrFax == "YES")
            {
                if (string.IsNullOrEmpty(requestByEmailAddress) || !ValidatorHelpers.IsTextLengthValid(requestByEmailAddress))
                {
                    failures.Add(new ValidationFailure("RequestByEmailAddress", "Validation failed."));
                }
            }

            // An empty failure list here means the holder details pass; otherwise each failing
            // field name appears in the result.
            return new ValidationResult(failures);
        }
    }
}
