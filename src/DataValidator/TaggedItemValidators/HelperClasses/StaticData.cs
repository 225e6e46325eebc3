/*
 * Fixed lists of allowed values that the DataValidationHelper predicates match strings against.
 * Each array backs one IsValid method, and RiskProfileQuesAns maps every question key to the
 * answer keys valid for it. Matching is exact and case-sensitive, so a value is accepted only when
 * it is spelled here character for character. Adding an entry to a list makes it valid at once for
 * every rule that calls the matching helper.
 */
using System.Collections.Generic;

namespace TagValidators
{
    public static class StaticData
    {
        /// <summary>
        /// "Intangible Asset" contains a space and "Others" is plural, so "IntangibleAsset" or
        /// "Other" are rejected.
        /// </summary>
        public static readonly string[] FixedAssetType = new string[] {
            "Vehicle",
            "Land",
            "Property",
            "Valuables",
            "Intangible Asset",
            "Others"
        };

        public static readonly string[] Ownership = new string[] {
            "Sole",
            "Joint"
        };
        /// <summary>
        /// Checked by IsValidRiskProfileQuestion. Each entry is also a key of RiskProfileQuesAns,
        /// which IsRiskProfileAnswerExist needs in order to accept any answer for it.
        /// </summary>
        public static readonly string[] RiskProfileQuestions = new string[] {
            "RISK_PRO_QUES_ONE",
            "RISK_PRO_QUES_TWO",
            "RISK_PRO_QUES_THREE",
            "RISK_PRO_QUES_FOUR",
            "RISK_PRO_QUES_FIVE",
            "RISK_PRO_QUES_SIX",
            "RISK_PRO_QUES_SEVEN",
            "RISK_PRO_QUES_EIGHT",
            "RISK_PRO_QUES_NINE",
            "RISK_PRO_QUES_TEN",
            "RISK_PRO_QUES_ELEVEN"
        };

        /// <summary>
        /// Answer counts differ per question: six for ONE, five for TWO, four for NINE and three
        /// for the rest. The collection initializer calls Add, so a repeated key would throw when
        /// the class is first used and make every member of StaticData unusable.
        /// </summary>
        public static readonly IDictionary<string, string[]> RiskProfileQuesAns = new Dictionary<string, string[]>
        {
            { "RISK_PRO_QUES_ONE",      new string[] { "QUES_ONE_KEY_ONE", "QUES_ONE_KEY_TWO", "QUES_ONE_KEY_THREE", "QUES_ONE_KEY_FOUR", "QUES_ONE_KEY_FIVE", "QUES_ONE_KEY_SIX" } },
            { "RISK_PRO_QUES_TWO",      new string[] { "QUES_TWO_KEY_ONE", "QUES_TWO_KEY_TWO", "QUES_TWO_KEY_THREE", "QUES_TWO_KEY_FOUR", "QUES_TWO_KEY_FIVE"} },
            { "RISK_PRO_QUES_THREE",    new string[] { "QUES_THREE_KEY_ONE", "QUES_THREE_KEY_TWO", "QUES_THREE_KEY_THREE"} },
            { "RISK_PRO_QUES_FOUR",     new string[] { "QUES_FOUR_KEY_ONE", "QUES_FOUR_KEY_TWO", "QUES_FOUR_KEY_THREE"} },
            { "RISK_PRO_QUES_FIVE",     new string[] { "QUES_FIVE_KEY_ONE", "QUES_FIVE_KEY_TWO", "QUES_FIVE_KEY_THREE"} },
            { "RISK_PRO_QUES_SIX",      new string[] { "QUES_SIX_KEY_ONE", "QUES_SIX_KEY_TWO", "QUES_SIX_KEY_THREE"} },
            { "RISK_PRO_QUES_SEVEN",    new string[] { "QUES_SEVEN_KEY_ONE", "QUES_SEVEN_KEY_TWO", "QUES_SEVEN_KEY_THREE"} },
            { "RISK_PRO_QUES_EIGHT",    new string[] { "QUES_EIGHT_KEY_ONE", "QUES_EIGHT_KEY_TWO", "QUES_EIGHT_KEY_THREE"} },
            { "RISK_PRO_QUES_NINE",     new string[] { "QUES_NINE_KEY_ONE", "QUES_NINE_KEY_TWO", "QUES_NINE_KEY_THREE", "QUES_NINE_KEY_FOUR"} },
            { "RISK_PRO_QUES_TEN",      new string[] { "QUES_TEN_KEY_ONE", "QUES_TEN_KEY_TWO", "QUES_TEN_KEY_THREE"} },
            { "RISK_PRO_QUES_ELEVEN",   new string[] { "QUES_ELEVEN_KEY_ONE", "QUES_ELEVEN_KEY_TWO", "QUES_ELEVEN_KEY_THREE"} }
        };

        /// <summary>
        /// These values are lower case, unlike most lists here, so "Single" fails
        /// IsValidRiskProfileAnswerType.
        /// </summary>
        public static readonly string[] RiskProfileAnswerType = new string[] {
            "multiple",
            "single",
            "text"
        };
        public static readonly string[] RiskProfileGroupKeys = new string[] {
            "KNOWLEDGE",
            "EXPERIENCE",
            "RISK_WILLINGNESS",
            "ASSET_MANAGEMENT"
        };
        public static readonly string[] ContactInfoPhoneType = new string[] {
            "Home",
            "Work",
            "Personal"
        };
        /// <summary>
        /// Holds the same three values as ContactInfoPhoneType but is a separate array, so each
        /// list can change on its own.
        /// </summary>
        public static readonly string[] ContactInfoEmailType = new string[] {
            "Home",
            "Work",
            "Personal"
        };
        /// <summary>
        /// Uses "Other" in the singular, while FixedAssetType and GenderList use "Others".
        /// </summary>
        public static readonly string[] ContactInfoFaxType = new string[] {
            "Personal",
            "Business",
            "Other"
        };
        public static readonly string[] AdditionalInfoCustomerStatus = new string[] {
            "ACTIVE",
            "NON_ACTIVE",
            "DEAD"
        };
        public static readonly string[] AdditionalInfoTypeOfCustomer = new string[] {
            "LEAD",
            "INTERESTED",
            "CLIENT"
        };
        /// <summary>
        /// "DEAD" appears here and in AdditionalInfoCustomerStatus; each list is checked by its own
        /// helper, so the value is valid for both fields.
        /// </summary>
        public static readonly string[] AdditionalInfoCorrespondence = new string[] {
            "ADDRESS_UNKNOWN",
            "NO_MORE_COMMUNICATION",
            "NO_MORE_COMMUNICATION_LANVOTIX_LIFE",
            "DEAD",
            "DUPLICATE",
            "INVALID_PHN_NUM",
            "NO_ADVISOR_WANTED",
            "NO_CONTRACT_TEL",
            "NO_VALID_CONTRACTS",
            "NO_WISH_FOR_NEWSLETTERS"
        };
        public static readonly string[] CustomersTypeOfUser = new string[] {
            "Citizen",
            "SelfEmployed",
            "Company"
        };
        public static readonly string[] CustomersLivingSituation = new string[] {
            "CouncilFlat",
            "RentalApartment",
            "CoOperativeFlat",
            "FreeholdFlat",
            "OneFamilyHouse",
            "MoreFamilyHouse",
            "HouseOfParent",
            "BusinessFlat"
        };
        /// <summary>
        /// Both casings are listed because matching is case-sensitive: "MR." passes, but "Mr"
        /// without the dot and "mr." fail.
        /// </summary>
        public static readonly string[] SalutationList = new string[] {
            "Mr.",
            "Mrs.",
            "Ms.",
            "MR.",
            "MRS.",
            "MS."
        };

        public static readonly string[] GenderList = new string[] {
            "Male",
            "Female",
            "Others"
        };

        public static readonly string[] AgreementType = new string[] {
            "DOVP_CLIENT",
            "DOVP_ADVISOR"
        };

        public static readonly string[] RetirementFundType = new string[] {
            "GUARANTEED_FUND",
            "EQUITY_FUND",
            "INDEX_FUND",
            "MIXED_FUND"
        };
    }
}
