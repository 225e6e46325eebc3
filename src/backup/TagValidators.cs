/*
 * Checks form sections held in an EntityBase, with one validator class per section. Each class
 * reads named fields through JsonHelpers.GetValue and runs presence, length, number, percent or
 * date checks from ValidatorHelpers. Every problem is added as a FluentValidation
 * ValidationFailure to a list, which is returned as a ValidationResult, so a result with no
 * failures counts as valid. No check stops the others: all checks run and every failure is
 * collected, so one field can be reported more than once. The only shared state is the read-only
 * arrays of field names, and each call starts a fresh list, so nothing carries over between calls.
 */
using FluentValidation.Results;
using Newtonsoft.Json;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.Entity.MetaDataStructures;
using Dalsalix.Ecap.TagValidator;
using System;
using System.Collections.Generic;
using Dalsalix.Ecap.Framework;

namespace TagValidators.MigratedFromWorkflow.PolicyHolderDetails
{
    /// <summary>
    /// Validates the policy holder details section. The first policy holder is always checked. The
    /// second is checked only when the entity's IsSecondPolicyHolderAdded flag reads true.
    /// </summary>
    public class PHDActivityTagValidator : ITagSpecificValidator
    {
        /// <summary>
        /// Fields that must be present for the first holder. A null or empty value fails under the
        /// name property + "NotFound". This list has one field more than the second holder's list:
        /// the contract number.
        /// </summary>
        private readonly string[] firstPolicyHoldervalidatorProperties = new[]
        {
            "FirstPolicyHolderContractNumber",
                "FirstPolicyHolderTitle",
                "FirstPolicyHolderName",
                "FirstPolicyHolderStreetNameWithResidence",
                "FirstPolicyHolderPostCodeWithCity",
                "FirstPolicyHolderCountry",
                "FirstPolicyHolderDateOfBirth",
                "FirstPolicyHolderPlaceOfBirth",
                "FirstPolicyHolderNationalityOfRegisteredOffice",
                "FirstPolicyHolderTelephoneNumber",
                "FirstPolicyHolderCountryOfTaxResidence",
                "FirstPolicyHolderTelephoneCountryCode",
                "FirstPolicyHolderIdentityNumber",
                 "FirstPolicyHolderEmailAddress"
        };

        /// <summary>
        /// Required fields for the second holder, matching the first holder's list except for the
        /// contract number. It is consulted only inside the IsSecondPolicyHolderAdded branch.
        /// </summary>
        private readonly string[] secondPolicyHoldervalidatorProperties = new[]
        {

                "SecondPolicyHolderTitle",
                "SecondPolicyHolderName",
                "SecondPolicyHolderStreetNameWithResidence",
                "SecondPolicyHolderPostCodeWithCity",
                "SecondPolicyHolderCountry",
                "SecondPolicyHolderDateOfBirth",
                "SecondPolicyHolderPlaceOfBirth",
                "SecondPolicyHolderNationalityOfRegisteredOffice",
                "SecondPolicyHolderTelephoneNumber",
                "SecondPolicyHolderCountryOfTaxResidence",
                "SecondPolicyHolderTelephoneCountryCode",
                "SecondPolicyHolderIdentityNumber",
                 "SecondPolicyHolderEmailAddress"
        };

        /// <summary>
        /// Fields whose length is judged by ValidatorHelpers.IsTextLengthValid.
        /// FirstPolicyHolderFirstName is length-checked here but does not appear in the required
        /// list, so it may be left empty.
        /// </summary>
        private readonly string[] firstPolicyHolderTextFields =
        {
            "FirstPolicyHolderName",
            "FirstPolicyHolderFirstName",
            "FirstPolicyHolderStreetNameWithResidence",
            "FirstPolicyHolderPostCodeWithCity",
            "FirstPolicyHolderPlaceOfBirth"
        };

        /// <summary>
        /// Fields capped at a fixed 50 characters. FirstPolicyHolderTIN is capped here but is not
        /// required.
        /// </summary>
        private readonly string[] firstPolicyHolderShortFields =
        {
            "FirstPolicyHolderContractNumber",
            "FirstPolicyHolderTitle",
            "FirstPolicyHolderCountry",
            "FirstPolicyHolderNationalityOfRegisteredOffice",
            "FirstPolicyHolderIdentityNumber",
            "FirstPolicyHolderTelephoneCountryCode",
            "FirstPolicyHolderCountryOfTaxResidence",
            "FirstPolicyHolderTIN"
        };

        private readonly string[] secondPolicyHolderTextFields =
        {
            "SecondPolicyHolderName",
            "SecondPolicyHolderFirstName",
            "SecondPolicyHolderStreetNameWithResidence",
            "SecondPolicyHolderPostCodeWithCity",
            "SecondPolicyHolderPlaceOfBirth"
        };

        private readonly string[] secondPolicyHolderShortFields =
        {
            "SecondPolicyHolderTitle",
            "SecondPolicyHolderCountry",
            "SecondPolicyHolderNationalityOfRegisteredOffice",
            "SecondPolicyHolderIdentityNumber",
            "SecondPolicyHolderTelephoneCountryCode",
            "SecondPolicyHolderCountryOfTaxResidence",
            "SecondPolicyHolderTIN"
        };

        /// <summary>
        /// Runs the first holder's checks in this order: required fields, text lengths,
        /// 50-character caps, email, phone, then date of birth. The second holder's block follows
        /// only when its flag is set. The same field can collect several failures: an empty date of
        /// birth fails both the required check and the date check.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            // Every check appends to this list. An empty list at the end yields a valid
            // ValidationResult.
            List<ValidationFailure> validationFailures = new List<ValidationFailure>();

            #region -- FIRST POLICY HOLDER RULES -- 

            // For example, an empty FirstPolicyHolderTitle adds a failure with property
            // "FirstPolicyHolderTitleNotFound" and message "FirstPolicyHolderTitle is required".
            foreach (string property in firstPolicyHoldervalidatorProperties)
            {
                var value = JsonHelpers.GetValue<string>(entity, property);
                if (string.IsNullOrEmpty(value))
                {
                    ValidationFailure validationFailure = new ValidationFailure(property + "NotFound", property + " is required");
                    validationFailures.Add(validationFailure);
                }
            }

            foreach(var fieldName in firstPolicyHolderTextFields)
            {
                var fieldValue = JsonHelpers.GetValue<string>(entity, fieldName);
                // Empty values are skipped here, so a missing field is reported only by the
                // required loop and not again as too long.
                if (!string.IsNullOrEmpty(fieldValue) && !ValidatorHelpers.IsTextLengthValid(fieldValue))
                {
                    ValidationFailure validationFailure = new ValidationFailure(fieldName, "Maximum character exceeded.");
                    validationFailures.Add(validationFailure);
                }
            }

            foreach (var fieldName in firstPolicyHolderShortFields)
            {
                var fieldValue = JsonHelpers.GetValue<string>(entity, fieldName);
                // A 51-character value fails and a 50-character value passes. Empty values are
                // left to the required loop or ignored.
                if (!string.IsNullOrEmpty(fieldValue) && fieldValue.Length > 50)
                {
                    ValidationFailure validationFailure = new ValidationFailure(fieldName, "Maximum character exceeded.");
                    validationFailures.Add(validationFailure);
                }
            }

            // The email is already in the required list, so this block only examines a non-empty
            // address. Its length and format checks are independent, so an address over 50
            // characters that is also malformed adds two failures under the same property.
            var firstPolicyEmailAddress = JsonHelpers.GetValue<string>(entity, "FirstPolicyHolderEmailAddress");
            if (!string.IsNullOrEmpty(firstPolicyEmailAddress))
            {
                if (firstPolicyEmailAddress.Length > 50)
                {
                    ValidationFailure validationFailure = new ValidationFailure("FirstPolicyHolderEmailAddress", "Maximum character exceeded.");
                    validationFailures.Add(validationFailure);
                }

                if (!ValidatorHelpers.isValidEmail(firstPolicyEmailAddress))
                {
                    ValidationFailure validationFailure = new ValidationFailure("FirstPolicyHolderEmailAddress", "Invalid Email.");
                    validationFailures.Add(validationFailure);
                }
            }

            // The telephone number is required by the loop above. Here a non-empty number gets the
            // 50-character cap and the format check independently, which can yield two failures.
            var firstPolicyPhone = JsonHelpers.GetValue<string>(entity, "FirstPolicyHolderTelephoneNumber");
            if(!string.IsNullOrEmpty(firstPolicyPhone))
            {
                if (firstPolicyPhone.Length > 50)
                {
                    ValidationFailure validationFailure = new ValidationFailure("FirstPolicyHolderTelephoneNumber", "Maximum character exceeded.");
                    validationFailures.Add(validationFailure);
                }

                if (!ValidatorHelpers.IsValidPhoneNumber(firstPolicyPhone))
                {
                    ValidationFailure validationFailure = new ValidationFailure("FirstPolicyHolderTelephoneNumber", "Invalid Phone Number.");
                    validationFailures.Add(validationFailure);
                }
            }

            #region Date Validations

            var firstPolicyHolderDateOfBirth = JsonHelpers.GetValue<string>(entity, "FirstPolicyHolderDateOfBirth");
            DateTime parsedDateOfBirth;
            // DateTime.TryParse follows the current culture. If it fails, or the value is null or
            // empty, the date falls back to today. The time part is dropped, so the comparison is
            // by day.
            var date = DateTime.TryParse(firstPolicyHolderDateOfBirth, out parsedDateOfBirth) ? parsedDateOfBirth.Date : DateTime.Today;
            // Today itself counts as failing. Any date that is missing or unparseable also lands
            // here through the fallback, so it is reported with the same "future date" message.
            if (date >= DateTime.Today)
            {
                // The property is the literal "InvalidDate" rather than the field name. The second
                // holder's check uses the same property, so the property alone does not tell which
                // holder's date failed.
                ValidationFailure validationFailure = new ValidationFailure("InvalidDate", "Date should not be future date");
                validationFailures.Add(validationFailure);
            }

            #endregion

            #endregion
            #region -- SECOND POLICY HOLDER --

            // This flag gates every second-holder check below. When it is false, the second
            // holder's fields are not read at all.
            bool secondPolicyHolderAdded = JsonHelpers.GetValue<bool>(entity, "IsSecondPolicyHolderAdded");
            if (secondPolicyHolderAdded)
            {
                // Same required rule as the first holder. Failures are named with the "NotFound"
                // suffix, for example "SecondPolicyHolderNameNotFound".
                foreach (string property in secondPolicyHoldervalidatorProperties)
                {
                    var value = JsonHelpers.GetValue<string>(entity, property);
                    if (string.IsNullOrEmpty(value))
                    {
                        ValidationFailure validationFailure = new ValidationFailure(property + "NotFound", property + " is required");
                        validationFailures.Add(validationFailure);
                    }
                }

                var secondPoHolderDateOfBirthFromToDate = JsonHelpers.GetValue<string>(entity, "SecondPolicyHolderDateOfBirth");
                DateTime parsedSecondDateOfBirth;
                // Same fallback as the first holder. A missing or unparseable second date of birth
                // becomes today and fails the check below.
                var secondDate = DateTime.TryParse(secondPoHolderDateOfBirthFromToDate, out parsedSecondDateOfBirth) ? parsedSecondDateOfBirth.Date : DateTime.Today;
                if (secondDate >= DateTime.Today)
                {
                    ValidationFailure validationFailure = new ValidationFailure("InvalidDate", "Date should not be future date");
                    validationFailures.Add(validationFailure);
                }

                // Same length rule as the first holder's text fields. Empty values are skipped.
                foreach (var fieldName in secondPolicyHolderTextFields)
                {
                    var fieldValue = JsonHelpers.GetValue<string>(entity, fieldName);
                    if (!string.IsNullOrEmpty(fieldValue) && !ValidatorHelpers.IsTextLengthValid(fieldValue))
                    {
                        ValidationFailure validationFailure = new ValidationFailure(fieldName, "Maximum character exceeded.");
                        validationFailures.Add(validationFailure);
                    }
                }

                // Same fixed 50-character cap as the first holder's short fields.
                foreach (var fieldName in secondPolicyHolderShortFields)
                {
                    var fieldValue = JsonHelpers.GetValue<string>(entity, fieldName);
                    if (!string.IsNullOrEmpty(fieldValue) && fieldValue.Length > 50)
                    {
                        ValidationFailure validationFailure = new ValidationFailure(fieldName, "Maximum character exceeded.");
                        validationFailures.Add(validationFailure);
                    }
                }


                // A non-empty second email gets the length and format checks independently, as for
                // the first holder.
                var secondPolicyEmailAddress = JsonHelpers.GetValue<string>(entity, "SecondPolicyHolderEmailAddress");
                if (!string.IsNullOrEmpty(secondPolicyEmailAddress))
                {
                    if (secondPolicyEmailAddress.Length > 50)
                    {
                        ValidationFailure validationFailure = new ValidationFailure("SecondPolicyHolderEmailAddress", "Maximum character exceeded.");
                        validationFailures.Add(validationFailure);
                    }

                    if (!ValidatorHelpers.isValidEmail(secondPolicyEmailAddress))
                    {
                        ValidationFailure validationFailure = new ValidationFailure("SecondPolicyHolderEmailAddress", "Invalid Email.");
                        validationFailures.Add(validationFailure);
                    }
                }

                // A non-empty second phone number gets the 50-character cap and the format check
                // independently.
                var secondPolicyPhoneNumber = JsonHelpers.GetValue<string>(entity, "SecondPolicyHolderTelephoneNumber");
                if (!string.IsNullOrEmpty(secondPolicyPhoneNumber))
                {
                    if (secondPolicyPhoneNumber.Length > 50)
                    {
                        ValidationFailure validationFailure = new ValidationFailure("SecondPolicyHolderTelephoneNumber", "Maximum character exceeded.");
                        validationFailures.Add(validationFailure);
                    }

                    if (!ValidatorHelpers.IsValidPhoneNumber(secondPolicyPhoneNumber))
                    {
                        ValidationFailure validationFailure = new ValidationFailure("SecondPolicyHolderTelephoneNumber", "Invalid Phone Number.");
                        validationFailures.Add(validationFailure);
                    }
                }

                #endregion

            }

            // Failures from both holders are returned together in one result, in the order they
            // were found.
            return new ValidationResult(validationFailures);
        }
    }
}

namespace TagValidators.MigratedFromWorkflow.PartialOrFullSurrender
{
    /// <summary>
    /// Validates the account holder section of a partial or full surrender. All five fields are
    /// required and length-checked.
    /// </summary>
    public class AccountHolderActivityTagValidator: ITagSpecificValidator
    {
        /// <summary>
        /// Each of these must be non-empty and must also pass IsTextLengthValid.
        /// </summary>
        private readonly string[] textFields = new []{
                "CorporateName",
                "InsuranceCompanyStreetNameAndNumber",
                "InsuranceCompanyPostcodeAndTownOrCity",
                "InsuranceCompanyCountry",
                "SubscriptionNumberOfThePolicyholder"
            };

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            List<ValidationFailure> validationFailures = new List<ValidationFailure>();

            // The if/else gives each field at most one failure. A required failure here uses the
            // plain field name as its property, with no "NotFound" suffix as in the policy holder
            // section.
            foreach (var fieldName in textFields)
            {
                var fieldValue = JsonHelpers.GetValue<string>(entity, fieldName);
                if (string.IsNullOrEmpty(fieldValue))
                {
                    ValidationFailure validationFailure = new ValidationFailure(fieldName, fieldName + " is required");
                    validationFailures.Add(validationFailure);
                }
                else
                {
                    if (!ValidatorHelpers.IsTextLengthValid(fieldValue))
                    {
                        ValidationFailure validationFailure = new ValidationFailure(fieldName, "Maximum character exceeded.");
                        validationFailures.Add(validationFailure);
                    }
                }
            }

            return new ValidationResult(validationFailures);
        }
    }

    /// <summary>
    /// Validates the account that receives the amount. Every field is optional and is only
    /// length-checked.
    /// </summary>
    public class AmountTransmittingAccountActivityTagValidator : ITagSpecificValidator
    {
        private readonly string[] textFields = new[]{
                "BankAccountHolders",
                "IBANAccountNumber",
                "FinancialInstitutionName",
                "FinancialInstitutionBICCode",
                "FinancialInstitutionStreetNameAndNumber",
                "PostcodeAndTownOrCity"
            };

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            List<ValidationFailure> validationFailures = new List<ValidationFailure>();
            
            foreach (var fieldName in textFields)
            {
                var fieldValue = JsonHelpers.GetValue<string>(entity, fieldName);
                // A null or empty value is accepted. Only a non-empty value that fails
                // IsTextLengthValid is reported.
                if (!string.IsNullOrEmpty(fieldValue) && !ValidatorHelpers.IsTextLengthValid(fieldValue))
                {
                    ValidationFailure validationFailure = new ValidationFailure(fieldName, "Maximum character exceeded.");
                    validationFailures.Add(validationFailure);
                }
            }

            return new ValidationResult(validationFailures);
        }
    }

    /// <summary>
    /// Validates the surrender amounts and fund lines. Every check sits inside the partial
    /// surrender branch, so any other surrender type returns an empty result.
    /// </summary>
    public class PartialOrFullSurrenderActivityTagValidator : ITagSpecificValidator
    {
        /// <summary>
        /// These four values are read as percentages or as amounts, depending on the
        /// AmountOrPercent field.
        /// </summary>
        private readonly string[] amounts = new[]{
            "AmountOrPercentOne",
            "AmountOrPercentTwo",
            "AmountOrPercentThree",
            "AmountOrPercentFour"
        };

        /// <summary>
        /// Fund names, codes and the reason, all optional and only length-checked.
        /// </summary>
        private readonly string[] textFields = new[]{
            "FundNameOne",
            "CodeOne",
            "FundNameTwo",
            "CodeTwo",
            "FundNameThree",
            "CodeThree",
            "FundNameFour",
            "CodeFour",
            "ReasonForTheSurrender"
        };

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            List<ValidationFailure> validationFailures = new List<ValidationFailure>();

            var surrenderType = JsonHelpers.GetValue<string>(entity, "SurrenderType");
            // The comparison is exact and case-sensitive. A null, empty or differently spelled
            // SurrenderType skips every check below.
            if (surrenderType == "PARTIAL_SURRENDER")
            {
                var partialSurrenderAmount = JsonHelpers.GetValue<string>(entity, "PartialSurrenderAmount");
                // The partial amount is optional. The positivity check and the length check are
                // independent, so one value can add both "Invalid" and "Maximum digit exceeded.".
                if (!string.IsNullOrEmpty(partialSurrenderAmount))
                {
                    if (!ValidatorHelpers.IsPositiveValue(partialSurrenderAmount))
                    {
                        ValidationFailure validationFailure = new ValidationFailure("PartialSurrenderAmount", "Invalid");
                        validationFailures.Add(validationFailure);
                    }
                    if (!ValidatorHelpers.IsNumberLengthValid(partialSurrenderAmount))
                    {
                        ValidationFailure validationFailure = new ValidationFailure("PartialSurrenderAmount", "Maximum digit exceeded.");
                        validationFailures.Add(validationFailure);
                    }
                }
                
                // Fund text is checked for any AmountOrPercent value, including none.
                foreach (var fieldName in textFields)
                {
                    var fieldValue = JsonHelpers.GetValue<string>(entity, fieldName);
                    if (!string.IsNullOrEmpty(fieldValue))
                    {
                        if (!ValidatorHelpers.IsTextLengthValid(fieldValue))
                        {
                            ValidationFailure validationFailure = new ValidationFailure(fieldName, "Maximum character exceeded.");
                            validationFailures.Add(validationFailure);
                        }
                    }
                }

                var amountOrPercent = JsonHelpers.GetValue<string>(entity, "AmountOrPercent");
                // Only the exact value "PERCENT" selects percentage rules, and only "AMOUNT"
                // selects amount rules below. Any other value, or no value, leaves the four amount
                // fields unchecked.
                if (amountOrPercent == "PERCENT")
                {
                    foreach (var fieldName in amounts)
                    {
                        var fieldValue = JsonHelpers.GetValue<string>(entity, fieldName);
                        if (!string.IsNullOrEmpty(fieldValue))
                        {
                            // A value that is out of percentage range, too long, or both adds a
                            // single combined failure "<field> is invalid".
                            if(!ValidatorHelpers.IsPercentValue(fieldValue) || !ValidatorHelpers.IsNumberLengthValid(fieldValue))
                            {
                                ValidationFailure validationFailure = new ValidationFailure(fieldName, fieldName + " is invalid");
                                validationFailures.Add(validationFailure);
                            }
                        }
                    }
                }
                if (amountOrPercent == "AMOUNT")
                {
                    foreach (var fieldName in amounts)
                    {
                        var fieldValue = JsonHelpers.GetValue<string>(entity, fieldName);
                        if (!string.IsNullOrEmpty(fieldValue))
                        {
                            // In amount mode, a value that is not positive, too long, or both adds
                            // a single combined failure under the field's own name.
                            if (!ValidatorHelpers.IsPositiveValue(fieldValue) || !ValidatorHelpers.IsNumberLengthValid(fieldValue))
                            {
                                ValidationFailure validationFailure = new ValidationFailure(fieldName, fieldName + " is invalid");
                                validationFailures.Add(validationFailure);
                            }
                        }
                    }
                }
            }

            return new ValidationResult(validationFailures);
        }
    }

    /// <summary>
    /// Validates the identity section of the surrender. It has one optional field, which is
    /// length-checked only when non-empty.
    /// </summary>
    public class PartialOrFullSurrenderIdentityOfThePolicyholderActivityTagValidator: ITagSpecificValidator
    {

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            List<ValidationFailure> validationFailures = new List<ValidationFailure>();

            var additionalTinAndTaxResidenceCountry = JsonHelpers.GetValue<string>(entity, "AdditionalTINAndTaxResidenceCountry");
            if (!string.IsNullOrEmpty(additionalTinAndTaxResidenceCountry))
            {
                if (!ValidatorHelpers.IsTextLengthValid(additionalTinAndTaxResidenceCountry))
                {
                    ValidationFailure validationFailure = new ValidationFailure("AdditionalTINAndTaxResidenceCountry", "Maximum digit exceeded.");
                    validationFailures.Add(validationFailure);
                }
            }

            return new ValidationResult(validationFailures);
        }
    }
}

namespace TagValidators.MigratedFromWorkflow.LimitedPowerOfAttorney
{
    /// <summary>
    /// Validates the account details of the limited power of attorney. All three fields are
    /// optional and only length-checked.
    /// </summary>
    public class LimitedAccountActivityTagValidator: ITagSpecificValidator
    {
        private readonly string[] textFields = new[]{
                "FirstPolicyHolderAccountNumber",
                "FirstPolicyHolderCustodianBank",
                "FirstPolicyHolderIBANCode"
            };
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            List<ValidationFailure> validationFailures = new List<ValidationFailure>();
            
            foreach (var fieldName in textFields)
            {
                var fieldValue = JsonHelpers.GetValue<string>(entity, fieldName);
                // A missing value passes. Only a non-empty value that fails IsTextLengthValid adds
                // a failure.
                if (!string.IsNullOrEmpty(fieldValue))
                {
                    if (!ValidatorHelpers.IsTextLengthValid(fieldValue))
                    {
                        ValidationFailure validationFailure = new ValidationFailure(fieldName, "Maximum character exceeded.");
                        validationFailures.Add(validationFailure);
                    }
                }
            }

            return new ValidationResult(validationFailures);
        }
    }

    /// <summary>
    /// Length-checks two optional identification numbers. The first holder's key includes
    /// "CivilOrCorporate", while the second holder's key reads "CivilIdentificationNo".
    /// </summary>
    public class LimitedIdentityActivityTagValidator: ITagSpecificValidator
    {
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            List<ValidationFailure> validationFailures = new List<ValidationFailure>();

            var firstPHCIN = JsonHelpers.GetValue<string>(entity, "FirstPolicyHolderCivilOrCorporateIdentificationNo");
            // The && stops before the length check when the value is null or empty, so an absent
            // number is accepted.
            if (!string.IsNullOrEmpty(firstPHCIN) && !ValidatorHelpers.IsTextLengthValid(firstPHCIN))
            {
                ValidationFailure validationFailure = new ValidationFailure("FirstPolicyHolderCivilOrCorporateIdentificationNo", "Maximum charecter exceeded.");
                validationFailures.Add(validationFailure);
            }

            var secondPHCIN = JsonHelpers.GetValue<string>(entity, "SecondPolicyHolderCivilIdentificationNo");
            if (!string.IsNullOrEmpty(secondPHCIN) && !ValidatorHelpers.IsTextLengthValid(secondPHCIN))
            {
                ValidationFailure validationFailure = new ValidationFailure("SecondPolicyHolderCivilIdentificationNo", "Maximum charecter exceeded.");
                validationFailures.Add(validationFailure);
            }

                return new ValidationResult(validationFailures);
        }
    }

    /// <summary>
    /// Validates the first holder's representative. Some fields are required, the rest are
    /// optional, and a date of birth is required.
    /// </summary>
    public class LimitedRepresentativeActivityTagValidator: ITagSpecificValidator
    {
        /// <summary>
        /// Each of these must be non-empty. A present value is then length-checked, giving at most
        /// one failure per field.
        /// </summary>
        private readonly string[] textRequiredFields = new[]{
                "FirstPolicyHolderRepresentativeSurNameOrCorporateName",
                "FirstPolicyHolderRepresentativeFirstName",
                "FirstPolicyHolderRepresentativePlaceOfBirth",
                "FirstPolicyHolderRepresentativeNationality"
            };

        /// <summary>
        /// These are optional. Only non-empty values are length-checked.
        /// </summary>
        private readonly string[] textFields = new[]{
                "FirstPolicyHolderRepresentativeStreetNameAndNumber",
                "FirstPolicyHolderRepresentativePostCodeAndTown",
                "FirstPolicyHolderRepresentativeCountry",
                "FirstPolicyHolderRepresentativeCivilIdentificationNo",
                "FirstPolicyHolderRepresentativeTaxPayerNo",
                "FirstPolicyHolderRepresentativeCitizenCardNo"
            };
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            List<ValidationFailure> validationFailures = new List<ValidationFailure>();
            
            foreach (var fieldName in textRequiredFields)
            {
                var fieldValue = JsonHelpers.GetValue<string>(entity, fieldName);
                if (string.IsNullOrEmpty(fieldValue))
                {
                    ValidationFailure validationFailure = new ValidationFailure(fieldName, fieldName + " is required");
                    validationFailures.Add(validationFailure);
                }
                else
                {
                    if (!ValidatorHelpers.IsTextLengthValid(fieldValue))
                    {
                        ValidationFailure validationFailure = new ValidationFailure(fieldName, "Maximum character exceeded.");
                        validationFailures.Add(validationFailure);
                    }
                }
            }

            foreach (var fieldName in textFields)
            {
                var fieldValue = JsonHelpers.GetValue<string>(entity, fieldName);
                if (!string.IsNullOrEmpty(fieldValue))
                {
                    if (!ValidatorHelpers.IsTextLengthValid(fieldValue))
                    {
                        ValidationFailure validationFailure = new ValidationFailure(fieldName, "Maximum character exceeded.");
                        validationFailures.Add(validationFailure);
                    }
                }
            }

            var firstPoHolderRepresentativeDateOfBirth = JsonHelpers.GetValue<string>(entity, "FirstPolicyHolderRepresentativeDateOfBirth");
            // The date of birth is required. The else branch means an empty value gets only the
            // required failure, not a date failure as well.
            if (string.IsNullOrEmpty(firstPoHolderRepresentativeDateOfBirth))
            {
                ValidationFailure validationFailure = new ValidationFailure("FirstPolicyHolderRepresentativeDateOfBirth", "This field is required.");
                validationFailures.Add(validationFailure);
            }
            else
            {
                DateTime parsedDateOfBirth;
                // A non-empty value that cannot be parsed falls back to today and then fails below
                // with the "future date" message. A parsed date of today also fails, because the
                // test is >=.
                DateTime dateOfBirth = DateTime.TryParse(firstPoHolderRepresentativeDateOfBirth, out parsedDateOfBirth) ? parsedDateOfBirth.Date : DateTime.Today;
                if (dateOfBirth >= DateTime.Today)
                {
                    ValidationFailure validationFailure = new ValidationFailure("FirstPolicyHolderRepresentativeDateOfBirth", "Date should not be future date.");
                    validationFailures.Add(validationFailure);
                }
            }
            
            return new ValidationResult(validationFailures);
        }
    }
}

namespace TagValidators.MigratedFromWorkflow.ConfidentialReportLegal
{
    /// <summary>
    /// Validates the payment methods section of the legal confidential report. It length-checks
    /// optional text, applies per-method required lists when a method is selected, and requires a
    /// past incorporation date.
    /// </summary>
    public class ConfidentialReportLegalPaymentMethodsActivityTagValidator: ITagSpecificValidator
    {
        /// <summary>
        /// Optional fields. Only non-empty values are length-checked.
        /// </summary>
        private readonly string[] textFields = new[]{
                "NameAndCountryOfEstablishmentForBankTransfer",
                "NameAndCountryOfEstablishmentForCheque",
                "EvbeRoInternalTransfer",
                "RelationshipToThePolicyHolder",
                "NameOrCompanyName",
                "AccountholderFirstName",
                "BankTransferAccountHolder",
                "CountryOfEstablishmentForBankTransfer",
                "ChequeAccountHolder",
                "CountryOfEstablishmentForCheque"
            };

        private readonly string[] requiredTextFields = new string[] { };

        private readonly string[] requiredTextFieldsOfBankTransfer = new string[] { };

        private readonly string[] requiredTextFieldsOfCheque = new string[] { };

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            List<ValidationFailure> validationFailures = new List<ValidationFailure>();
            
            foreach (var fieldName in textFields)
            {
                var fieldValue = JsonHelpers.GetValue<string>(entity, fieldName);
                if (!string.IsNullOrEmpty(fieldValue))
                {
                    if (!ValidatorHelpers.IsTextLengthValid(fieldValue))
                    {
                        ValidationFailure validationFailure = new ValidationFailure(fieldName, "Maximum character exceeded.");
                        validationFailures.Add(validationFailure);
                    }
                }
            }
            // Same required-then-length rule used elsewhere, driven by the requiredTextFields
            // array.
            foreach (var fieldName in requiredTextFields)
            {
                var fieldValue = JsonHelpers.GetValue<string>(entity, fieldName);
                if (string.IsNullOrEmpty(fieldValue))
                {
                    ValidationFailure validationFailure = new ValidationFailure(fieldName, "This field is required.");
                    validationFailures.Add(validationFailure);
                }
                else
                {
                    if (!ValidatorHelpers.IsTextLengthValid(fieldValue))
                    {
                        ValidationFailure validationFailure = new ValidationFailure(fieldName, "Maximum character exceeded.");
                        validationFailures.Add(validationFailure);
                    }
                }
            }

            var paymentMethodBankTransfer = JsonHelpers.GetValue<string>(entity, "PaymentMethodBankTransfer");
            // The null check guards the ToLower call. Because of ToLower, "True" and "TRUE" select
            // bank transfer as well as "true". Any other value skips the bank transfer list.
            if (paymentMethodBankTransfer != null && paymentMethodBankTransfer.ToLower() == "true")
            {
                // Each listed field must be present and pass the length check, but only when bank
                // transfer is selected.
                foreach (var fieldName in requiredTextFieldsOfBankTransfer)
                {
                    var fieldValue = JsonHelpers.GetValue<string>(entity, fieldName);
                    if (string.IsNullOrEmpty(fieldValue))
                    {
                        ValidationFailure validationFailure = new ValidationFailure(fieldName, "This field is required.");
                        validationFailures.Add(validationFailure);
                    }
                    else
                    {
                        if (!ValidatorHelpers.IsTextLengthValid(fieldValue))
                        {
                            ValidationFailure validationFailure = new ValidationFailure(fieldName, "Maximum character exceeded.");
                            validationFailures.Add(validationFailure);
                        }
                    }
                }
            }

            var paymentMethodCheque = JsonHelpers.GetValue<string>(entity, "PaymentMethodCheque");
            // Same case-insensitive "true" test for the cheque method, guarded against null before
            // ToLower.
            if (paymentMethodCheque != null && paymentMethodCheque.ToLower() == "true")
            {
                // Each listed field must be present and pass the length check, but only when
                // cheque is selected.
                foreach (var fieldName in requiredTextFieldsOfCheque)
                {
                    var fieldValue = JsonHelpers.GetValue<string>(entity, fieldName);
                    if (string.IsNullOrEmpty(fieldValue))
                    {
                        ValidationFailure validationFailure = new ValidationFailure(fieldName, "This field is required.");
                        validationFailures.Add(validationFailure);
                    }
                    else
                    {
                        if (!ValidatorHelpers.IsTextLengthValid(fieldValue))
                        {
                            ValidationFailure validationFailure = new ValidationFailure(fieldName, "Maximum character exceeded.");
                            validationFailures.Add(validationFailure);
                        }
                    }
                }
            }

            var incorporationDateOfBirth = JsonHelpers.GetValue<string>(entity, "IncorporationDateOfBirth");
            // The incorporation date is required. An empty value adds only the required failure,
            // because the date check sits in the else branch.
            if (string.IsNullOrEmpty(incorporationDateOfBirth))
            {
                ValidationFailure validationFailure = new ValidationFailure("IncorporationDateOfBirth", "This field is required.");
                validationFailures.Add(validationFailure);
            }

            else
            {
                DateTime parsedDateOfBirth;
                // A non-empty value that cannot be parsed falls back to today and so fails the
                // check below. A date of today also fails.
                DateTime dateOfBirth = DateTime.TryParse(incorporationDateOfBirth, out parsedDateOfBirth) ? parsedDateOfBirth.Date : DateTime.Today;
                if(dateOfBirth >= DateTime.Today)
                {
                    ValidationFailure validationFailure = new ValidationFailure("IncorporationDateOfBirth", "Date should not be future date.");
                    validationFailures.Add(validationFailure);
                }
            }

            return new ValidationResult(validationFailures);
        }
    }

    /// <summary>
    /// Validates the declarations of the intermediary and the custodian or asset manager. Text is
    /// length-checked, and any date that is given must be before today.
    /// </summary>
    public class DocumentsToBeProvidedToEvbeRoActivityTagValidator: ITagSpecificValidator
    {
        /// <summary>
        /// Optional fields. Only non-empty values are length-checked.
        /// </summary>
        private readonly string[] textFields = new[]{
                "IntermediaryFirstOfDeclaration",
                "IntermediaryFirstNameOrCompanyName",
                "IntermediaryOriginOfAcquaintance",
                "IntermediaryInformationForRequestJustification",
                "CustodianAssetManagerNameOfDeclaration",
                "CustodianAssetManagerFirstNameOrCompanyName",
                "CustodianAssetManagerOriginOfAcquaintance",
                "CustodianAssetManagerInformationForRequestAJustification"
            };

        /// <summary>
        /// Optional dates. When one is present, it must parse to a day before today.
        /// </summary>
        private readonly string[] dateFields = new[]{
                "IntermediaryDate",
                "CustodianAssetManagerDate"
            };
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            List<ValidationFailure> validationFailures = new List<ValidationFailure>();
            
            foreach (var fieldName in textFields)
            {
                var fieldValue = JsonHelpers.GetValue<string>(entity, fieldName);
                if (!string.IsNullOrEmpty(fieldValue))
                {
                    if (!ValidatorHelpers.IsTextLengthValid(fieldValue))
                    {
                        ValidationFailure validationFailure = new ValidationFailure(fieldName, "Maximum character exceeded.");
                        validationFailures.Add(validationFailure);
                    }
                }
            }

            foreach (var fieldName in dateFields)
            {
                var fieldValue = JsonHelpers.GetValue<string>(entity, fieldName);
                // The continue skips an absent date entirely, so only a supplied value is checked.
                if (string.IsNullOrEmpty(fieldValue))
                {
                    continue;
                }
                DateTime parsedDate;
                // A supplied value that cannot be parsed becomes today and fails. Unlike the
                // policy holder dates, this failure is named after the date field itself.
                var date = DateTime.TryParse(fieldValue, out parsedDate) ? parsedDate.Date : DateTime.Today;
                if (date >= DateTime.Today)
                {
                    ValidationFailure validationFailure = new ValidationFailure(fieldName, "Date should not be future date");
                    validationFailures.Add(validationFailure);
                }
            }

            return new ValidationResult(validationFailures);
        }
    }

    /// <summary>
    /// Validates the declarant's net asset percentages and the approximate annual income amount.
    /// </summary>
    public class EstimatedDeclarentsTotalNetAssetsActivityTagValidator: ITagSpecificValidator
    {

        /// <summary>
        /// Each optional percentage is checked for range and for length independently.
        /// </summary>
        private readonly string[] pecentFields = new[]
        {
            "RealStatePercentage",
            "FixedAssetsPercentage",
            "FinancialAssetsPercentage",
            "LiquiditiesPercentage",
            "OthersPercentageValue"
        };

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            List<ValidationFailure> validationFailures = new List<ValidationFailure>();
            
            foreach (var fieldName in pecentFields)
            {
                var fieldValue = JsonHelpers.GetValue<string>(entity, fieldName);
                // A non-empty value that is both out of range and too long adds two failures under
                // the same field name.
                if (!string.IsNullOrEmpty(fieldValue))
                {
                    if (!ValidatorHelpers.IsPercentValue(fieldValue))
                    {
                        ValidationFailure validationFailure = new ValidationFailure(fieldName, "Percent should be 0 to 100.");
                        validationFailures.Add(validationFailure);
                    }
                    if (!ValidatorHelpers.IsNumberLengthValid(fieldValue))
                    {
                        ValidationFailure validationFailure = new ValidationFailure(fieldName, "Maximum digit exceeded");
                        validationFailures.Add(validationFailure);
                    }
                }
            }

            // The income type selects whether a lower bound applies to the amount. The amount is
            // checked only when it is non-empty.
            var netAnnualGlobalIncomeType = JsonHelpers.GetValue<string>(entity, "ApproximateNetAnnualGlobalIncome");
            var netAnnualGlobalIncomeAmount = JsonHelpers.GetValue<string>(entity, "ApproximateNetAnnualGlobalIncomeAmount");
            if (!string.IsNullOrEmpty(netAnnualGlobalIncomeAmount))
            {
                double parsedValue;
                // double.TryParse follows the current culture. If the text does not parse, the
                // bound check below is skipped, but the length check still runs.
                var result = double.TryParse(netAnnualGlobalIncomeAmount, out parsedValue);
                if (result)
                {
                    // Only this exact type string enforces the bound. For example, 150000 fails
                    // and 150000.01 passes. Every other type, including none, puts no bound on the
                    // amount.
                    if (netAnnualGlobalIncomeType == "EUR_GREATER_THAN_150000")
                    {
                        if (parsedValue <= 150000)
                        {
                            ValidationFailure validationFailure = new ValidationFailure("ApproximateNetAnnualGlobalIncomeAmount", "Invalid.");
                            validationFailures.Add(validationFailure);
                        }
                    }
                }

                // This check runs whether or not the amount parsed as a number, so unparseable
                // text is still checked for length.
                if (!ValidatorHelpers.IsNumberLengthValid(netAnnualGlobalIncomeAmount))
                {
                    ValidationFailure validationFailure = new ValidationFailure("ApproximateNetAnnualGlobalIncomeAmount", "Maximum digit exceeded.");
                    validationFailures.Add(validationFailure);
                }
            }

            return new ValidationResult(validationFailures);
        }
    }

    /// <summary>
    /// Validates the identification of a corporate declarant. It covers text lengths, the
    /// incorporation date, the employee count and required fields.
    /// </summary>
    public class IdentificationOfDeclarantActivityTagValidator: ITagSpecificValidator
    {

        /// <summary>
        /// Optional text that is length-checked. Three of these fields also appear in
        /// textRequiredFields.
        /// </summary>
        private readonly string[] textFields = new[]{
                "CompanyNameAndLegalForm",
                "RegisteredOffice",
                "PlaceOfIncorporation",
                "Activity",
                "LastFinancialYearTurnover",
                "PrincipalShareholder"
            };

        /// <summary>
        /// Required fields, each also length-checked when present. CompanyNameAndLegalForm,
        /// RegisteredOffice and PlaceOfIncorporation are in both lists, so an over-long value in
        /// one of them adds "Maximum character exceeded." twice.
        /// </summary>
        private readonly string[] textRequiredFields = new []{
            "CompanyNameAndLegalForm",
            "RegisteredOffice",
            "IncorporationDate",
            "PlaceOfIncorporation"
        };

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            List<ValidationFailure> validationFailures = new List<ValidationFailure>();
            
            foreach (var fieldName in textFields)
            {
                var fieldValue = JsonHelpers.GetValue<string>(entity, fieldName);
                if (!string.IsNullOrEmpty(fieldValue))
                {
                    if (!ValidatorHelpers.IsTextLengthValid(fieldValue))
                    {
                        ValidationFailure validationFailure = new ValidationFailure(fieldName, "Maximum character exceeded.");
                        validationFailures.Add(validationFailure);
                    }
                }
            }

            
            var incorporationDate = JsonHelpers.GetValue<string>(entity, "IncorporationDate");
            DateTime parsedIncorporationDate;
            // A missing or unparseable IncorporationDate falls back to today and fails as
            // "InvalidDate". The required loop below adds a separate failure when the date is
            // empty, so a missing date is reported twice.
            var date = DateTime.TryParse(incorporationDate, out parsedIncorporationDate) ? parsedIncorporationDate.Date : DateTime.Today;
            if (date >= DateTime.Today)
            {
                ValidationFailure validationFailure = new ValidationFailure("InvalidDate", "Date should not be future date");
                validationFailures.Add(validationFailure);
            }

            var employeeNumber = JsonHelpers.GetValue<string>(entity, "EmployeeNumber");
            // The employee number is optional. A non-empty value can fail the positive-integer
            // check and the integer length check independently, adding up to two failures.
            if (!string.IsNullOrEmpty(employeeNumber))
            {
                if(!ValidatorHelpers.IsPositiveIntValue(employeeNumber))
                {
                    ValidationFailure validationFailure = new ValidationFailure("EmployeeNumber", "Invalid.");
                    validationFailures.Add(validationFailure);
                }
                if (!ValidatorHelpers.IsIntLengthValid(employeeNumber))
                {
                    ValidationFailure validationFailure = new ValidationFailure("EmployeeNumber", "Maximum digit exceeded.");
                    validationFailures.Add(validationFailure);
                }
            }

            // This loop runs after all the other checks, so its failures come last in the result.
            // Each field gets either a required failure or a length failure, never both from this
            // loop.
            foreach (var fieldName in textRequiredFields)
            {
                var fieldValue = JsonHelpers.GetValue<string>(entity, fieldName);
                if (string.IsNullOrEmpty(fieldValue))
                {
                    ValidationFailure validationFailure = new ValidationFailure(fieldName, fieldName + " is required");
                    validationFailures.Add(validationFailure);
                }
                else
                {
                    if (!ValidatorHelpers.IsTextLengthValid(fieldValue))
                    {
                        ValidationFailure validationFailure = new ValidationFailure(fieldName, "Maximum character exceeded.");
                        validationFailures.Add(validationFailure);
                    }
                }
            }
            
            return new ValidationResult(validationFailures);
        }
    }
}
