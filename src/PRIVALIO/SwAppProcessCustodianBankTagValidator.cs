/*
 * Validates the custodian bank section of an entity. CustodianBankPropose must be exactly "YES" or
 * "NO", and only "YES" makes the bank's name, contact, address, country and telephone required
 * under the text length rule. The telephone must also pass the phone format check. Within that
 * branch, mobile, fax and email are checked only while their own Is...Applicable flag reads false.
 * Failures accumulate per field and are returned together.
 */
using System;
using System.Collections.Generic;
using FluentValidation.Results;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.TagValidator;
using TagValidators.MigratedFromWorkflow;


namespace TagValidators.TagBasedValidators.PRIVALIO
{
    public class SwAppProcessCustodianBankTagValidator : ITagSpecificValidator
    {
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            var errorList = new List<ValidationFailure>();
            string CustodianBankPropose = JsonHelpers.GetValue<string>(entity, "CustodianBankPropose");
            string CustodianBankName = JsonHelpers.GetValue<string>(entity, "CustodianBankName");
            string CustodianBankContactPerson = JsonHelpers.GetValue<string>(entity, "CustodianBankContactPerson");
            string CustodianBankStreetNumber = JsonHelpers.GetValue<string>(entity, "CustodianBankStreetNumber");
            string CustodianBankPostcode = JsonHelpers.GetValue<string>(entity, "CustodianBankPostcode");
            string CustodianBankCountry = JsonHelpers.GetValue<string>(entity, "CustodianBankCountry");
            string CustodianBankTelephoneNumber = JsonHelpers.GetValue<string>(entity, "CustodianBankTelephoneNumber");
            string CustodianBankMobileNumber = JsonHelpers.GetValue<string>(entity, "CustodianBankMobileNumber");
            bool IsCustodianBankMobileNumberApplicable = JsonHelpers.GetValue<bool>(entity, "IsCustodianBankMobileNumberApplicable");
            string CustodianBankFaxNumber = JsonHelpers.GetValue<string>(entity, "CustodianBankFaxNumber");
            bool IsCustodianBankFaxNumberApplicable = JsonHelpers.GetValue<bool>(entity, "IsCustodianBankFaxNumberApplicable");
            string CustodianBankEmailAddress = JsonHelpers.GetValue<string>(entity, "CustodianBankEmailAddress");
            bool IsCustodianBankEmailApplicable = JsonHelpers.GetValue<bool>(entity, "IsCustodianBankEmailApplicable");


            // Membership uses the list's default string equality, which is ordinal and
            // case-sensitive, so "Yes", "" and null all fail this check.
            var CustodianBankProposeList = new List<string> { "YES", "NO" };
            if (!CustodianBankProposeList.Contains(CustodianBankPropose))
            {
                errorList.Add(new ValidationFailure("CustodianBankPropose", "Validation failed."));
            }
            // A value that failed the check above, such as "yes", also fails this comparison. The
            // detail fields are then not validated, and only the one CustodianBankPropose failure
            // is reported.
            if (CustodianBankPropose == "YES")
            {
                if (string.IsNullOrEmpty(CustodianBankName) || !ValidatorHelpers.IsTextLengthValid(CustodianBankName))
                {
                    errorList.Add(new ValidationFailure("CustodianBankName", "Validation failed."));
                }
                if (string.IsNullOrEmpty(CustodianBankContactPerson) || !ValidatorHelpers.IsTextLengthValid(CustodianBankContactPerson))
                {
                    errorList.Add(new ValidationFailure("CustodianBankContactPerson", "Validation failed."));
                }
                if (string.IsNullOrEmpty(CustodianBankStreetNumber) || !ValidatorHelpers.IsTextLengthValid(CustodianBankStreetNumber))
                {
                    errorList.Add(new ValidationFailure("CustodianBankStreetNumber", "Validation failed."));
                }
                if (string.IsNullOrEmpty(CustodianBankPostcode) || !ValidatorHelpers.IsTextLengthValid(CustodianBankPostcode))
                {
                    errorList.Add(new ValidationFailure("CustodianBankPostcode", "Validation failed."));
                }
                if (string.IsNullOrEmpty(CustodianBankCountry) || !ValidatorHelpers.IsTextLengthValid(CustodianBankCountry))
                {
                    errorList.Add(new ValidationFailure("CustodianBankCountry", "Validation failed."));
                }
                // The telephone must be non-empty, within the length rule and a valid phone
                // number. The || chain stops at the first test that fails, so IsValidPhoneNumber
                // only sees non-empty text that passed the length rule.
                if (string.IsNullOrEmpty(CustodianBankTelephoneNumber) || !ValidatorHelpers.IsTextLengthValid(CustodianBankTelephoneNumber) || !ValidatorHelpers.IsValidPhoneNumber(CustodianBankTelephoneNumber))
                {
                    errorList.Add(new ValidationFailure("CustodianBankTelephoneNumber", "Validation failed."));
                }
                // The field is examined only when IsCustodianBankMobileNumberApplicable is false;
                // with the flag true the number is skipped entirely. Example: flag false and ""
                // yields a CustodianBankMobileNumber failure, while flag true and "" yields none.
                if (!IsCustodianBankMobileNumberApplicable && (string.IsNullOrEmpty(CustodianBankMobileNumber) || !ValidatorHelpers.IsTextLengthValid(CustodianBankMobileNumber) || !ValidatorHelpers.IsValidPhoneNumber(CustodianBankMobileNumber)))
                {
                    errorList.Add(new ValidationFailure("CustodianBankMobileNumber", "Validation failed."));
                }
                // Same gating as the mobile number, but the final format test uses isValidFax
                // instead of the phone check.
                if (!IsCustodianBankFaxNumberApplicable && (string.IsNullOrEmpty(CustodianBankFaxNumber) || !ValidatorHelpers.IsTextLengthValid(CustodianBankFaxNumber) || !ValidatorHelpers.isValidFax(CustodianBankFaxNumber)))
                {
                    errorList.Add(new ValidationFailure("CustodianBankFaxNumber", "Validation failed."));
                }
                // Same gating again, with IsValidEmail as the format test after the emptiness and
                // length checks.
                if (!IsCustodianBankEmailApplicable && (string.IsNullOrEmpty(CustodianBankEmailAddress) || !ValidatorHelpers.IsTextLengthValid(CustodianBankEmailAddress) || !ValidatorHelpers.IsValidEmail(CustodianBankEmailAddress)))
                {
                    errorList.Add(new ValidationFailure("CustodianBankEmailAddress", "Validation failed."));
                }
            }
            // With CustodianBankPropose "NO", the selector check passes and the branch is skipped,
            // so the list is empty and the entity validates.
            return new ValidationResult(errorList);
        }
    }
}
