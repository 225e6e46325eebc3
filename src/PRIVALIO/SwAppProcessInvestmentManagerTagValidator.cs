/*
 * Applies to the investment manager section the same rule set the custodian bank validator applies
 * to its own fields. InvestmentManagerPropose must be exactly "YES" or "NO", and "YES" makes the
 * name, contact, address, country and telephone required. Mobile, fax and email are then checked
 * only when their Is...Applicable flags are false, each with its own format helper. Every failing
 * field adds one failure keyed by its name, and all failures are returned together.
 */
using System;
using System.Collections.Generic;
using FluentValidation.Results;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.TagValidator;
using TagValidators.MigratedFromWorkflow;


namespace TagValidators.TagBasedValidators.PRIVALIO
{
    public class SwAppProcessInvestmentManagerTagValidator : ITagSpecificValidator
    {
        /// <summary>
        /// Reads thirteen values, ten strings and three bools, before any check. It then returns a
        /// ValidationResult whose errors follow the order of the checks below.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            var errorList = new List<ValidationFailure>();
            string InvestmentManagerPropose = JsonHelpers.GetValue<string>(entity, "InvestmentManagerPropose");
            string InvestmentManagerName = JsonHelpers.GetValue<string>(entity, "InvestmentManagerName");
            string InvestmentManagerContactPerson = JsonHelpers.GetValue<string>(entity, "InvestmentManagerContactPerson");
            string InvestmentManagerStreetNumber = JsonHelpers.GetValue<string>(entity, "InvestmentManagerStreetNumber");
            string InvestmentManagerPostcode = JsonHelpers.GetValue<string>(entity, "InvestmentManagerPostcode");
            string InvestmentManagerCountry = JsonHelpers.GetValue<string>(entity, "InvestmentManagerCountry");
            string InvestmentManagerTelephoneNumber = JsonHelpers.GetValue<string>(entity, "InvestmentManagerTelephoneNumber");
            string InvestmentManagerMobileNumber = JsonHelpers.GetValue<string>(entity, "InvestmentManagerMobileNumber");
            bool IsInvestmentManagerMobileNumberApplicable = JsonHelpers.GetValue<bool>(entity, "IsInvestmentManagerMobileNumberApplicable");
            string InvestmentManagerFaxNumber = JsonHelpers.GetValue<string>(entity, "InvestmentManagerFaxNumber");
            bool IsInvestmentManagerFaxNumberApplicable = JsonHelpers.GetValue<bool>(entity, "IsInvestmentManagerFaxNumberApplicable");
            string InvestmentManagerEmailAddress = JsonHelpers.GetValue<string>(entity, "InvestmentManagerEmailAddress");
            bool IsInvestmentManagerEmailApplicable = JsonHelpers.GetValue<bool>(entity, "IsInvestmentManagerEmailApplicable");

            // Matched exactly and case-sensitively through Contains; for example, "Yes" fails
            // because it differs from "YES", and null or "" also fail.
            var InvestmentManagerProposeList = new List<string> { "YES", "NO" };

            if (!InvestmentManagerProposeList.Contains(InvestmentManagerPropose))
            {
                errorList.Add(new ValidationFailure("InvestmentManagerPropose", "Validation failed."));
            }
            // Only the exact "YES" value enters this branch. On "NO", and on any rejected value,
            // the detail fields are not validated, so a rejected selector produces one failure
            // rather than one per detail field.
            if (InvestmentManagerPropose == "YES")
            {
                if (string.IsNullOrEmpty(InvestmentManagerName) || !ValidatorHelpers.IsTextLengthValid(InvestmentManagerName))
                {
                    errorList.Add(new ValidationFailure("InvestmentManagerName", "Validation failed."));
                }
                if (string.IsNullOrEmpty(InvestmentManagerContactPerson) || !ValidatorHelpers.IsTextLengthValid(InvestmentManagerContactPerson))
                {
                    errorList.Add(new ValidationFailure("InvestmentManagerContactPerson", "Validation failed."));
                }
                if (string.IsNullOrEmpty(InvestmentManagerStreetNumber) || !ValidatorHelpers.IsTextLengthValid(InvestmentManagerStreetNumber))
                {
                    errorList.Add(new ValidationFailure("InvestmentManagerStreetNumber", "Validation failed."));
                }
                if (string.IsNullOrEmpty(InvestmentManagerPostcode) || !ValidatorHelpers.IsTextLengthValid(InvestmentManagerPostcode))
                {
                    errorList.Add(new ValidationFailure("InvestmentManagerPostcode", "Validation failed."));
                }
                if (string.IsNullOrEmpty(InvestmentManagerCountry) || !ValidatorHelpers.IsTextLengthValid(InvestmentManagerCountry))
                {
                    errorList.Add(new ValidationFailure("InvestmentManagerCountry", "Validation failed."));
                }
                // Telephone is unconditionally required in this branch. The chained checks run
                // left to right and stop at the first failure, so the format helper is only
                // reached with non-empty text that passed the length rule.
                if (string.IsNullOrEmpty(InvestmentManagerTelephoneNumber) || !ValidatorHelpers.IsTextLengthValid(InvestmentManagerTelephoneNumber) || !ValidatorHelpers.IsValidPhoneNumber(InvestmentManagerTelephoneNumber))
                {
                    errorList.Add(new ValidationFailure("InvestmentManagerTelephoneNumber", "Validation failed."));
                }
                // Inverted gate: a false IsInvestmentManagerMobileNumberApplicable makes the
                // mobile number mandatory and format-checked, while a true one skips it. Example:
                // flag false with "" adds an InvestmentManagerMobileNumber failure, and flag true
                // with "" adds nothing.
                if (!IsInvestmentManagerMobileNumberApplicable && (string.IsNullOrEmpty(InvestmentManagerMobileNumber) || !ValidatorHelpers.IsTextLengthValid(InvestmentManagerMobileNumber) || !ValidatorHelpers.IsValidPhoneNumber(InvestmentManagerMobileNumber)))
                {
                    errorList.Add(new ValidationFailure("InvestmentManagerMobileNumber", "Validation failed."));
                }
                // Fax follows the same false-means-required gate and is format-checked by
                // isValidFax.
                if (!IsInvestmentManagerFaxNumberApplicable && (string.IsNullOrEmpty(InvestmentManagerFaxNumber) || !ValidatorHelpers.IsTextLengthValid(InvestmentManagerFaxNumber) || !ValidatorHelpers.isValidFax(InvestmentManagerFaxNumber)))
                {
                    errorList.Add(new ValidationFailure("InvestmentManagerFaxNumber", "Validation failed."));
                }
                // Email follows the same gate; IsValidEmail is the last test and is reached only
                // after the emptiness and length checks pass.
                if (!IsInvestmentManagerEmailApplicable && (string.IsNullOrEmpty(InvestmentManagerEmailAddress) || !ValidatorHelpers.IsTextLengthValid(InvestmentManagerEmailAddress) || !ValidatorHelpers.IsValidEmail(InvestmentManagerEmailAddress)))
                {
                    errorList.Add(new ValidationFailure("InvestmentManagerEmailAddress", "Validation failed."));
                }
            }

            // An entity answering "NO" reaches this point with an empty list and so validates.
            return new ValidationResult(errorList);
        }
    }
}
