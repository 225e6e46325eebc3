// Stand-in for the platform namespace Dalsalix.Ecap.Entities.PrimaryEntities.OBTADEX: its entity classes,
// with only the properties the built validators read or write.
using Dalsalix.Ecap.GraphQL.Entity;

namespace Dalsalix.Ecap.Entities.PrimaryEntities.OBTADEX
{
    public class AdvisorDenormalized : EntityBase
    {
        public string DisplayName { get; set; }

        public string Email { get; set; }

        public string MarketName { get; set; }

        public string PersonId { get; set; }

        public string Phone { get; set; }

        public string ProposedUserId { get; set; }
    }

    public class AdvisorLicense : EntityBase
    {
        public string IssueDate { get; set; }

        public string LicenseId { get; set; }

        public string LicenseName { get; set; }
    }

    public class Contact : EntityBase
    {
        public string City { get; set; }

        public string Email { get; set; }

        public string Fax { get; set; }

        public string Name { get; set; }

        public string Note { get; set; }

        public string PartnerName { get; set; }

        public string Phone { get; set; }

        public string PhoneMobile { get; set; }

        public string StreetAddress { get; set; }

        public string SureName { get; set; }
    }

    public class CustomerResource : EntityBase
    {
        public string Category { get; set; }

        public string FileId { get; set; }

        public string Name { get; set; }

        public string PersonId { get; set; }

        public string Size { get; set; }

        public string Source { get; set; }

        public string Type { get; set; }

        public string UniqueId { get; set; }
    }

    public class EntityBasedChat : EntityBase
    {
    }

    public class FixedAsset : EntityBase
    {
        public string AssetValue { get; set; }

        public string AssetValueDate { get; set; }

        public string CurrentValue { get; set; }

        public string Description { get; set; }

        public string DueAmount { get; set; }

        public string FileId { get; set; }

        public string Name { get; set; }

        public string Notes { get; set; }

        public string Ownership { get; set; }

        public string PersonId { get; set; }

        public string Type { get; set; }
    }

    public class GdprUser : EntityBase
    {
        public string UserId { get; set; }

        public string UserPnr { get; set; }
    }

    public class Goals : EntityBase
    {
        public string Age { get; set; }

        public string Description { get; set; }

        public string GoalValue { get; set; }

        public string GoalsCategory { get; set; }

        public string ModifierName { get; set; }

        public string PersonId { get; set; }

        public string Title { get; set; }

        public string Year { get; set; }
    }

    public class Insure : EntityBase
    {
    }

    public class OtherContract : EntityBase
    {
        public string CategoryName { get; set; }

        public string ContractNumber { get; set; }

        public string EndDate { get; set; }

        public string InstallmentAmount { get; set; }

        public string Note { get; set; }

        public string PartnerItemId { get; set; }

        public string PartnerName { get; set; }

        public string PaymentFrequency { get; set; }

        public string PersonId { get; set; }

        public string SignedDate { get; set; }

        public string Source { get; set; }

        public string StartDate { get; set; }

        public string Title { get; set; }

        public string TotalPayment { get; set; }
    }

    public class ProductCard : EntityBase
    {
    }

    public class SOLTEDEXProduct : EntityBase
    {
    }

    public class SnBusinessOppurtunity : EntityBase
    {
        public string AsignedAdvisorId { get; set; }

        public string AsignedAdvisorName { get; set; }

        public string BruttoBody { get; set; }

        public string BusinessOpportunityName { get; set; }

        public string CatagoryName { get; set; }

        public string Currency { get; set; }

        public string Description { get; set; }

        public string ExpiringDate { get; set; }

        public string FileIds { get; set; }

        public string Frequency { get; set; }

        public string OpportunityTag { get; set; }

        public string PartnerName { get; set; }

        public string ProductName { get; set; }

        public string SalesStage { get; set; }

        public string SelectedCustomerId { get; set; }

        public string SelectedCustomerName { get; set; }

        public string SelectedCustomerProfileImage { get; set; }

        public string SubCatagoryName { get; set; }

        public string TeamOfAdvisors { get; set; }

        public string Unit { get; set; }
    }

    public class SnMeeting : EntityBase
    {
    }

    public class SnPlanning : EntityBase
    {
        public string AccompanyingRecruitment { get; set; }

        public string AdvisorId { get; set; }

        public string AdvisorName { get; set; }

        public string AgreementWith { get; set; }

        public string BranchId { get; set; }

        public string BranchName { get; set; }

        public string CallPartyRecruiting { get; set; }

        public string ContractNo { get; set; }

        public string ContractNoResult { get; set; }

        public string ContractsSigned { get; set; }

        public string ContractsSignedResult { get; set; }

        public string FinancialAnalysis { get; set; }

        public string FinancialAnalysisResult { get; set; }

        public string IntroductoryMeetings { get; set; }

        public string IntroductoryMeetingsResult { get; set; }

        public string MeetingNo { get; set; }

        public string MeetingNoResult { get; set; }

        public string Month { get; set; }

        public string PFA { get; set; }

        public string PFAResult { get; set; }

        public string PresentationOfSolutions { get; set; }

        public string PresentationOfSolutionsResult { get; set; }

        public string Recommendations { get; set; }

        public string RecommendationsResult { get; set; }

        public string Recruitment { get; set; }

        public string SelectionSession { get; set; }

        public string ServiceMeeting { get; set; }

        public string SignatureSoS { get; set; }

        public string Unit { get; set; }

        public string UnitResult { get; set; }

        public string Year { get; set; }
    }

    public class SnProductLicense : EntityBase
    {
    }

    public class SnTask : EntityBase
    {
    }

    public class SurveyAnswer : EntityBase
    {
        public string Answer { get; set; }

        public string AnswerType { get; set; }

        public string GroupKey { get; set; }

        public string PersonId { get; set; }

        public string QuestionKey { get; set; }

        public string Type { get; set; }

        public string Weight { get; set; }
    }

    public class Tag : EntityBase
    {
        public string Name { get; set; }
    }
}
