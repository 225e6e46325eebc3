/*
 * Checks the payment-method section of an entity and returns every failed rule in one
 * FluentValidation result. The bank-transfer flag drives most of the checks. When it is set, the
 * bank name, IBAN, account-holder type and account type are required. When the holder type is also
 * "MUTUAL_ACCOUNT", a further set of account-holder details is required. The "other" payment flag
 * adds its own independent name check. All checks write to one shared list, with no early exit.
 */
using FluentValidation.Results;
using Selise.Ecap.Entity;
using Selise.Ecap.TagValidator;
using System.Collections.Generic;
using TagValidators.MigratedFromWorkflow;
using System;


namespace TagValidators.TagBasedValidators.PRIVALIO
{
    public class SwAppProcessPaymentTagValidator : ITagSpecificValidator
    {
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            List<ValidationFailure> validationFailures = new List<ValidationFailure>();

            // Every check except the final "other" check is guarded by this flag. When it is
            // false, none of the bank fields are inspected.
            bool IsKYCPaymentMethodBankTransfer = JsonHelpers.GetValue<bool>(entity, "IsKYCPaymentMethodBankTransfer");
            string KYCPaymentMethodBankName = JsonHelpers.GetValue<string>(entity, "KYCPaymentMethodBankName");
            string KYCPaymentMethodIBAN = JsonHelpers.GetValue<string>(entity, "KYCPaymentMethodIBAN");
            string KYCPaymentMethodAccountHolderType = JsonHelpers.GetValue<string>(entity, "KYCPaymentMethodAccountHolderType");
            string KYCPaymentMethodAccountHolderSurname = JsonHelpers.GetValue<string>(entity, "KYCPaymentMethodAccountHolderSurname");
            string KYCPaymentMethodAccountHolderFirstName = JsonHelpers.GetValue<string>(entity, "KYCPaymentMethodAccountHolderFirstName");
            // When this flag is true, the account holder's first name is not required, even for a
            // mutual account.
            bool IsKYCPaymentMethodAccountHolderFirstNameApplicable = JsonHelpers.GetValue<bool>(entity, "IsKYCPaymentMethodAccountHolderFirstNameApplicable");
            string KYCPaymentMethodAccountHolderStreet = JsonHelpers.GetValue<string>(entity, "KYCPaymentMethodAccountHolderStreet");
            string KYCPaymentMethodAccountHolderPostcode = JsonHelpers.GetValue<string>(entity, "KYCPaymentMethodAccountHolderPostcode");
            string KYCPaymentMethodAccountHolderCountry = JsonHelpers.GetValue<string>(entity, "KYCPaymentMethodAccountHolderCountry");
            // The incorporation date is read as a DateTime. Its only check is
            // ValidatorHelpers.IsValidDateTime.
            DateTime KYCPaymentMethodIncorporationDate = JsonHelpers.GetValue<DateTime>(entity, "KYCPaymentMethodIncorporationDate");
            string KYCPaymentMethodAccountHolderRelation = JsonHelpers.GetValue<string>(entity, "KYCPaymentMethodAccountHolderRelation");
            string KYCPaymentMethodAccountType = JsonHelpers.GetValue<string>(entity, "KYCPaymentMethodAccountType");

            bool IsKYCPaymentMethodInternalTransfer = JsonHelpers.GetValue<bool>(entity, "IsKYCPaymentMethodInternalTransfer");
            bool IsKYCPaymentMethodOther = JsonHelpers.GetValue<bool>(entity, "IsKYCPaymentMethodOther");
            string KYCPaymentMethodOtherName = JsonHelpers.GetValue<string>(entity, "KYCPaymentMethodOtherName");

            List<string> YesNoList = new List<string> { "YES", "NO" };
            List<string> YesNoList2 = new List<string> { "Yes", "No" };
            // These are the accepted holder types. Contains is case-sensitive, so "mutual_account"
            // is rejected.
            List<string> BankTransferList = new List<string> { "PERSONAL_ACCOUNT", "BENEFICIAL_OWNER", "MUTUAL_ACCOUNT" };
            // These are the accepted account types. They are checked separately from the holder
            // type, so any holder type may be combined with either account type.
            List<string> MutualTransferList = new List<string> { "PERSONAL_ACCOUNT", "JOINT_ACCOUNT" };
           
            // Bank name and IBAN get only a presence check and ValidatorHelpers.IsTextLengthValid.
            // The IBAN's structure is not examined here.
            if (IsKYCPaymentMethodBankTransfer)
            {
                if (string.IsNullOrEmpty(KYCPaymentMethodBankName) || !ValidatorHelpers.IsTextLengthValid(KYCPaymentMethodBankName))
                {
                    validationFailures.Add(new ValidationFailure("KYCPaymentMethodBankName", "Validation failed."));
                }

            }
            if (IsKYCPaymentMethodBankTransfer)
            {
                if (string.IsNullOrEmpty(KYCPaymentMethodIBAN) || !ValidatorHelpers.IsTextLengthValid(KYCPaymentMethodIBAN))
                {
                    validationFailures.Add(new ValidationFailure("KYCPaymentMethodIBAN", "Validation failed."));
                }
            }
            // A null or unlisted holder type fails here. That same value then cannot equal
            // "MUTUAL_ACCOUNT", so no holder details are checked for it.
            if (IsKYCPaymentMethodBankTransfer)
            {
                if (!BankTransferList.Contains(KYCPaymentMethodAccountHolderType))
                {
                    validationFailures.Add(new ValidationFailure("KYCPaymentMethodAccountHolderType", "Validation failed."));
                }
            }
            // Holder details are required only for "MUTUAL_ACCOUNT". For example, a bank transfer
            // with holder type "PERSONAL_ACCOUNT" passes even when the surname, address,
            // incorporation date and relation are all empty.
            if (IsKYCPaymentMethodBankTransfer && KYCPaymentMethodAccountHolderType == "MUTUAL_ACCOUNT")
            {
                if (string.IsNullOrEmpty(KYCPaymentMethodAccountHolderSurname) || !ValidatorHelpers.IsTextLengthValid(KYCPaymentMethodAccountHolderSurname))
                {
                    validationFailures.Add(new ValidationFailure("KYCPaymentMethodAccountHolderSurname", "Validation failed."));
                }

            }
            // The first name is needed only when three conditions hold together: bank transfer,
            // mutual account, and the "first name applicable" flag false.
            if (IsKYCPaymentMethodBankTransfer && KYCPaymentMethodAccountHolderType == "MUTUAL_ACCOUNT" && !(IsKYCPaymentMethodAccountHolderFirstNameApplicable))
            {
                if (string.IsNullOrEmpty(KYCPaymentMethodAccountHolderFirstName) || !ValidatorHelpers.IsTextLengthValid(KYCPaymentMethodAccountHolderFirstName))
                {
                    validationFailures.Add(new ValidationFailure("KYCPaymentMethodAccountHolderFirstName", "Validation failed."));
                }
            }
            if (IsKYCPaymentMethodBankTransfer && KYCPaymentMethodAccountHolderType == "MUTUAL_ACCOUNT")
            {
                if (string.IsNullOrEmpty(KYCPaymentMethodAccountHolderStreet) || !ValidatorHelpers.IsTextLengthValid(KYCPaymentMethodAccountHolderStreet))
                {
                    validationFailures.Add(new ValidationFailure("KYCPaymentMethodAccountHolderStreet", "Validation failed."));
                }
            }
            if (IsKYCPaymentMethodBankTransfer && KYCPaymentMethodAccountHolderType == "MUTUAL_ACCOUNT")
            {
                if (string.IsNullOrEmpty(KYCPaymentMethodAccountHolderPostcode) || !ValidatorHelpers.IsTextLengthValid(KYCPaymentMethodAccountHolderPostcode))
                {
                    validationFailures.Add(new ValidationFailure("KYCPaymentMethodAccountHolderPostcode", "Validation failed."));
                }
            }
            if (IsKYCPaymentMethodBankTransfer && KYCPaymentMethodAccountHolderType == "MUTUAL_ACCOUNT")
            {
                if (string.IsNullOrEmpty(KYCPaymentMethodAccountHolderCountry) || !ValidatorHelpers.IsTextLengthValid(KYCPaymentMethodAccountHolderCountry))
                {
                    validationFailures.Add(new ValidationFailure("KYCPaymentMethodAccountHolderCountry", "Validation failed."));
                }
            }
            // The incorporation date is required for every mutual-account bank transfer, with no
            // exception flag.
            if (IsKYCPaymentMethodBankTransfer && KYCPaymentMethodAccountHolderType == "MUTUAL_ACCOUNT")
            {
                if (!ValidatorHelpers.IsValidDateTime(KYCPaymentMethodIncorporationDate))
                {
                    validationFailures.Add(new ValidationFailure("KYCPaymentMethodIncorporationDate", "Validation failed."));
                }
            }
            if (IsKYCPaymentMethodBankTransfer && KYCPaymentMethodAccountHolderType == "MUTUAL_ACCOUNT")
            {
                if (string.IsNullOrEmpty(KYCPaymentMethodAccountHolderRelation) || !ValidatorHelpers.IsTextLengthValid(KYCPaymentMethodAccountHolderRelation))
                {
                    validationFailures.Add(new ValidationFailure("KYCPaymentMethodAccountHolderRelation", "Validation failed."));
                }
            }
            // The account type is checked for every bank transfer, whatever the holder type is.
            if (IsKYCPaymentMethodBankTransfer)
            {
                if (!MutualTransferList.Contains(KYCPaymentMethodAccountType))
                {
                    validationFailures.Add(new ValidationFailure("KYCPaymentMethodAccountType", "Validation failed."));
                }
            }

            // This check is independent of the bank-transfer flag. If both flags are true, both
            // sets of checks run and their failures are combined.
            if (IsKYCPaymentMethodOther)// bool check
            {
                if (string.IsNullOrEmpty(KYCPaymentMethodOtherName) || !ValidatorHelpers.IsTextLengthValid(KYCPaymentMethodOtherName))
                {
                    validationFailures.Add(new ValidationFailure("KYCPaymentMethodOtherName", "Validation failed."));
                }
            }
            // An empty list gives a ValidationResult whose IsValid is true.
            return new ValidationResult(validationFailures);
        }

    }


}
