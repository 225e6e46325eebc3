/*
 * Holds string constants for entity names, account type, meeting category, policy type and
 * retirement type. Because they are const, their values are copied into code that uses them when
 * that code is built, so changing a value means rebuilding dependent projects too.
 */
namespace TagValidators
{
    /// <summary>
    /// Each value is the same text as its member name, so a member can stand where a type-name
    /// string is expected. String comparison is case-sensitive by default, so a stored value must
    /// match the exact casing and spelling written here.
    /// </summary>
    public static class EntityName
    {
        public const string Person = "Person";
        public const string   AdvisorDenormalized = "AdvisorDenormalized";
        public const string   SnProductLicense = "SnProductLicense";
        public const string   AdvisorLicense = "AdvisorLicense";
        public const string   Category = "Category";
        public const string   AdvisoryResource = "AdvisoryResource";
        public const string   BankAccount = "BankAccount";
        public const string   SOLTEDEXProduct = "SOLTEDEXProduct";
        public const string   Partner = "Partner";
        public const string   Contact = "Contact";
        public const string   CoverageScope = "CoverageScope";
        public const string   CustomerLegalInfoDenormalized = "CustomerLegalInfoDenormalized";
        public const string   CustomerResource = "CustomerResource";
        public const string   FixedAsset = "FixedAsset";
        public const string   Insure = "Insure";
        public const string   Investment = "Investment";
        public const string   Loan = "Loan";
        public const string   PersonIdentification = "PersonIdentification";
        public const string   Retirement = "Retirement";
        public const string   Education = "Education";
        public const string   EntityBasedChat = "EntityBasedChat";
        public const string   SnApplicationBasket = "SnApplicationBasket";
        public const string   File = "File";
        public const string   SnProductWorkflowDocument = "SnProductWorkflowDocument";
        public const string   SnProductWorkflowPath = "SnProductWorkflowPath";
        public const string   FinancialBudget = "FinancialBudget";
        public const string   FinancialFlow = "FinancialFlow";
        public const string   FinEcapBank = "FinEcapBank";
        public const string   Liabilities = "Liabilities";
        public const string   Goals = "Goals";
        public const string   InvestInsure = "InvestInsure";
        public const string   KeyBenefit = "KeyBenefit";
        public const string   NetworkPartner = "NetworkPartner";
        public const string   ProductCard = "ProductCard";
        public const string   ProductSharedData = "ProductSharedData";
        public const string   Resource = "Resource";
        public const string   ServiceCheck = "ServiceCheck";
        public const string   SnApplication = "SnApplication";
        public const string   SnMeetingDetail = "SnMeetingDetail";
        public const string   SnMeeting = "SnMeeting";
        public const string   SnTask = "SnTask";
        public const string   SnBusinessOppurtunity = "SnBusinessOppurtunity";
        public const string   Tag = "Tag";
        public const string   TradeLicence = "TradeLicence";
        public const string   WorkflowDocument = "WorkflowDocument";
        public const string   WorkflowPathDefined = "WorkflowPathDefined";
    }
    /// <summary>
    /// Manual is the only account type named here, and its value matches its member name.
    /// </summary>
    public static class AccountType
    {
        public const string Manual = "Manual";
    }
    /// <summary>
    /// Other is the only meeting category named here.
    /// </summary>
    public static class MeetingCategory
    {
        public const string Other = "Other";
    }
    /// <summary>
    /// Unlike the other groups, these values are lower case with spaces, so a case-sensitive
    /// equality check against "New Application" or "new_application" would not match.
    /// </summary>
    public static class PolicyType
    {
        public const string NewApplication = "new application";
        public const string ChangePolicy = "change policy";
    }
    /// <summary>
    /// Values repeat the upper snake case member names exactly.
    /// </summary>
    public static class RetirementType
    {
        public const string ONE_TYPE_INVESTMENT_WITH_INTEREST = "ONE_TYPE_INVESTMENT_WITH_INTEREST";
        public const string PENSION_WITH_INTEREST = "PENSION_WITH_INTEREST";
    }
}
