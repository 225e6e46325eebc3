/*
 * Static predicates for checking single field values. Most test whether a string appears in one of
 * the StaticData lists using string.Equals, so matching is exact and case-sensitive and a null
 * value fails. The rest check risk-profile answers against their question, array emptiness,
 * numeric ranges, lengths and comma-separated phone numbers.
 */
using Dalsalix.Ecap.GraphQL.Entity;
using System;
using System.Linq;

namespace TagValidators
{
    public static class DataValidationHelper
    {
        /// <summary>
        /// Array.Exists calls Equals on each list element, so "vehicle" fails where "Vehicle"
        /// passes.
        /// </summary>
        public static bool IsValidAssetType(string value)
        {
            return Array.Exists(StaticData.FixedAssetType, element => element.Equals(value));
        }

        public static bool IsValidOwnerShip(string value)
        {
            return Array.Exists(StaticData.Ownership, element => element.Equals(value));
        }

        public static bool IsValidRiskProfileQuestion(string value)
        {
            return Array.Exists(StaticData.RiskProfileQuestions, element => element.Equals(value));
        }

        public static bool IsValidRiskProfileAnswerType(string value)
        {
            return Array.Exists(StaticData.RiskProfileAnswerType, element => element.Equals(value));
        }

        public static bool IsValidRiskProfileGroupKey(string value)
        {
            return Array.Exists(StaticData.RiskProfileGroupKeys, element => element.Equals(value));
        }

        public static bool IsValidContactInfoPhoneType(string value)
        {
            return Array.Exists(StaticData.ContactInfoPhoneType, element => element.Equals(value));
        }

        public static bool IsValidContactInfoEmailType(string value)
        {
            return Array.Exists(StaticData.ContactInfoEmailType, element => element.Equals(value));
        }

        public static bool IsValidContactInfoFaxType(string value)
        {
            return Array.Exists(StaticData.ContactInfoFaxType, element => element.Equals(value));
        }

        public static bool IsValidAdditionalInfoCustomerStatus(string value)
        {
            return Array.Exists(StaticData.AdditionalInfoCustomerStatus, element => element.Equals(value));
        }
        public static bool IsValidAdditionalInfoCorrespondence(string value)
        {
            return Array.Exists(StaticData.AdditionalInfoCorrespondence, element => element.Equals(value));
        }
        public static bool IsValidAdditionalInfoTypeOfCustomer(string value)
        {
            return Array.Exists(StaticData.AdditionalInfoTypeOfCustomer, element => element.Equals(value));
        }
        public static bool IsValidCustomerTypeOfUser(string value)
        {
            return Array.Exists(StaticData.CustomersTypeOfUser, element => element.Equals(value));
        }

        public static bool IsValidCustomerLivingSituation(string value)
        {
            return Array.Exists(StaticData.CustomersLivingSituation, element => element.Equals(value));
        }

        public static bool IsRiskProfile(string value)
        {
            return (value == "RiskProfile");
        }

        public static bool IsStringValueNotOther(string value)
        {
            // Parses as (value.ToLower() == "other") == false, so it returns false only for
            // "other" in any letter case; a null value throws.
            return value.ToLower() == "other" == false;
        }

        /// <summary>
        /// Finds the allowed answers for the question key, counts how many given values are among
        /// them, and passes only when that count equals the number of values. An unknown key yields
        /// the default pair, whose Value is null, so it fails. Example: RISK_PRO_QUES_THREE with
        /// QUES_THREE_KEY_ONE and QUES_ONE_KEY_ONE counts 1 of 2 and fails. An empty values array
        /// counts 0 of 0 and passes.
        /// </summary>
        public static bool IsRiskProfileAnswerExist(string key, string[] values)
        {
            var item = StaticData.RiskProfileQuesAns.FirstOrDefault(x => x.Key.Equals(key)).Value;
            if (item != null)
            {
                var result = 0;
                foreach (var itemValue in values)
                {
                    if (item.Contains(itemValue))
                    {
                        result = result + 1;
                    }
                }
                if (values.Length == result)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Only checks that the array has at least one element; a null array throws.
        /// </summary>
        public static bool IsValidArray(string[] value)
        {
            return value.Length != 0;
        }

        public static bool IsValidSalutation(string value)
        {
            return Array.Exists(StaticData.SalutationList, element => element.Equals(value));
        }

        public static bool IsValidGender(string value)
        {
            return Array.Exists(StaticData.GenderList, element => element.Equals(value));
        }

        public static bool IsValidAgreementType(string value)
        {
            return Array.Exists(StaticData.AgreementType, element => element.Equals(value));
        }

        /// <summary>
        /// The defaults test 0 to 99999999.0 inclusive: Between(0) is true and Between(0,
        /// inclusive: false) is false. NaN fails in both branches because every comparison with it
        /// is false.
        /// </summary>
        public static bool Between(double num, double lower = 0, double upper = 99999999.0, bool inclusive = true)
        {
            return inclusive
                ? lower <= num && num <= upper
                : lower < num && num < upper;
        }

        /// <summary>
        /// Rejects null, empty and anything longer than maxLength; with the default, a 17-character
        /// value passes and an 18-character one fails.
        /// </summary>
        public static bool IsLengthUpToMax(string value, int maxLength = 17)
        {
            return !string.IsNullOrEmpty(value) && !(value.Length > maxLength);
        }

        /// <summary>
        /// Strips spaces, splits on commas and requires every piece to pass IsLengthUpToMax. "0171
        /// 234, 555" becomes "0171234" and "555" and passes, while "123," yields an empty last
        /// piece and fails.
        /// </summary>
        public static bool IsValidPhoneNumPlainText(string phoneNumPlainText)
        {
            return Array.TrueForAll(phoneNumPlainText.Replace(" ", string.Empty).Split(','), phone => IsLengthUpToMax(phone));
        }

        public static bool IsValidRetirementFundType(string value)
        {
            return Array.Exists(StaticData.RetirementFundType, element => element.Equals(value));
        }
    }
}
