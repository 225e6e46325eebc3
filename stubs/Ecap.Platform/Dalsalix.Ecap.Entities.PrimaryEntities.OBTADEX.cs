// Stand-in for the platform namespace Dalsalix.Ecap.Entities.PrimaryEntities.OBTADEX: its entity classes,
// with only the properties the built validators read or write.
using System;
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
        public double AssetValue { get; set; }

        public DateTime? AssetValueDate { get; set; }

        public double CurrentValue { get; set; }

        public string Description { get; set; }

        public double DueAmount { get; set; }

        public string[] FileId { get; set; }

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
        public int Age { get; set; }

        public string Description { get; set; }

        public double? GoalValue { get; set; }

        public string GoalsCategory { get; set; }

        public string ModifierName { get; set; }

        public string PersonId { get; set; }

        public string Title { get; set; }

        public int Year { get; set; }
    }

    public class Insure : EntityBase
    {
    }

    public class OtherContract : EntityBase
    {
        public string CategoryName { get; set; }

        public string ContractNumber { get; set; }

        public DateTime? EndDate { get; set; }

        public double? InstallmentAmount { get; set; }

        public string Note { get; set; }

        public string PartnerItemId { get; set; }

        public string PartnerName { get; set; }

        public string PaymentFrequency { get; set; }

        public string PersonId { get; set; }

        public DateTime? SignedDate { get; set; }

        public string Source { get; set; }

        public DateTime? StartDate { get; set; }

        public string Title { get; set; }

        public double? TotalPayment { get; set; }
    }

    public class PersonIdentification : EntityBase
    {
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

        public double BruttoBody { get; set; }

        public string BusinessOpportunityName { get; set; }

        public string CatagoryName { get; set; }

        public string Currency { get; set; }

        public string Description { get; set; }

        public DateTime ExpiringDate { get; set; }

        public string[] FileIds { get; set; }

        public string Frequency { get; set; }

        public string[] OpportunityTag { get; set; }

        public string PartnerName { get; set; }

        public string ProductName { get; set; }

        public string SalesStage { get; set; }

        public string SelectedCustomerId { get; set; }

        public string SelectedCustomerName { get; set; }

        public string SelectedCustomerProfileImage { get; set; }

        public string SubCatagoryName { get; set; }

        public string[] TeamOfAdvisors { get; set; }

        public int? Unit { get; set; }
    }

    public class SnMeeting : EntityBase
    {
    }

    public class SnMeetingDetail : EntityBase
    {
    }

    public class SnPlanning : EntityBase
    {
        public long? AccompanyingRecruitment { get; set; }

        public string AdvisorId { get; set; }

        public string AdvisorName { get; set; }

        public string AgreementWith { get; set; }

        public string BranchId { get; set; }

        public string BranchName { get; set; }

        public long? CallPartyRecruiting { get; set; }

        public int ContractNo { get; set; }

        public int ContractNoResult { get; set; }

        public int? ContractsSigned { get; set; }

        public int ContractsSignedResult { get; set; }

        public int? FinancialAnalysis { get; set; }

        public int FinancialAnalysisResult { get; set; }

        public int? IntroductoryMeetings { get; set; }

        public int IntroductoryMeetingsResult { get; set; }

        public int MeetingNo { get; set; }

        public int MeetingNoResult { get; set; }

        public string Month { get; set; }

        public int PFA { get; set; }

        public int PFAResult { get; set; }

        public int? PresentationOfSolutions { get; set; }

        public int PresentationOfSolutionsResult { get; set; }

        public int? Recommendations { get; set; }

        public int RecommendationsResult { get; set; }

        public long? Recruitment { get; set; }

        public long? SelectionSession { get; set; }

        public long? ServiceMeeting { get; set; }

        public long? SignatureSoS { get; set; }

        public int Unit { get; set; }

        public int UnitResult { get; set; }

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
        public string[] Answer { get; set; }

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
