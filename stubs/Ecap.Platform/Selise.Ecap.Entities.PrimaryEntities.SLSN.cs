// Stand-in for the platform namespace Selise.Ecap.Entities.PrimaryEntities.SLSN: its entity classes, with only the properties the
// built validators read or write.
using System;
using System.Collections.Generic;
using Selise.Ecap.GraphQL.Entity;

namespace Selise.Ecap.Entities.PrimaryEntities.SLSN
{
    public class ProductCard : EntityBase
    {
    }

    public class ProductSharedData : EntityBase
    {
    }

    public class Retirement : EntityBase
    {
    }

    public class SOLTEDEXProduct : EntityBase
    {
    }

    public class SnBusinessOppurtunity : EntityBase
    {
    }

    public class SnProductWorkflowDocument : EntityBase
    {
    }

    public class SnProductWorkflowPath : EntityBase
    {
    }

    public class SnTask : EntityBase
    {
        public string Title { get; set; }

        public string StartDate { get; set; }

        public string EndDate { get; set; }

        public string Priority { get; set; }

        public string Status { get; set; }

        public string Organizer { get; set; }

        public string RelatedToCategory { get; set; }

        public string[] Team { get; set; }

        public string ResponsiblePerson { get; set; }

        public string ResponsiblePersonName { get; set; }

        public string[] TaskTags { get; set; }
    }

    public class ActivityLog : EntityBase
    {
        public string EntityId { get; set; }

        public string BeforeState { get; set; }

        public string AfterState { get; set; }

        public string EntityName { get; set; }

        public ActivityLogType TypeField { get; set; }

        public string DateCreated { get; set; }

        public string ApplicationUserId { get; set; }

        public string IsSystemGenerated { get; set; }
    }

    public class TradeLicence : EntityBase
    {
        public string CompanyIDNumber { get; set; }

        public string VATIDNumber { get; set; }

        public string CompanyVATIDNumber { get; set; }

        public string ScopeOfBusiness { get; set; }

        public string IssuedBy { get; set; }

        public string IssuedOn { get; set; }

        public string ReferenceNum { get; set; }
    }

    public class UserPreferenceSetting : EntityBase
    {
        public string UserId { get; set; }

        public string EntityName { get; set; }

        public string FeatureName { get; set; }

        public string[] Order { get; set; }
    }

    public class ActivityLogType
    {
        public string Action { get; set; }
    }

    public class CustomerLegalInfoDenormalized : EntityBase
    {
        public string PersonId { get; set; }

        public string PEPDetails { get; set; }

        public string FATCADescription { get; set; }
    }

    public class FamilyMember : EntityBase
    {
        public string Email { get; set; }

        public string DateOfBirth { get; set; }

        public string Name { get; set; }

        public string Relation { get; set; }

        public string Gender { get; set; }

        public string ImageId { get; set; }

        public string PhoneNumber { get; set; }

        public string Dialcode { get; set; }

        public string[] FileIds { get; set; }
    }

    public class FinancialBudget : EntityBase
    {
        public double ExpectedIncome { get; set; }

        public double ExpectedExpense { get; set; }

        public string PersonId { get; set; }
    }

    public class Insure : EntityBase
    {
        public double? HullPolicyInsuranceSum { get; set; }

        public double? ParticipationAmount { get; set; }

        public double? PropertyInsuranceAmount { get; set; }

        public double? HouseholdInsuranceAmount { get; set; }

        public double? PrivateLiabilityLimitAmount { get; set; }

        public double? RealPropertyHoldingLiabilityLimitAmount { get; set; }

        public string Title { get; set; }

        public string ContractNumber { get; set; }

        public DateTime? StartDate { get; set; }

        public DateTime? EndDate { get; set; }

        public double? MaturityBenefits { get; set; }

        public string PremiumFrequency { get; set; }

        public double? PremiumAmount { get; set; }

        public double? PaymentSum { get; set; }

        public string Provider { get; set; }

        public string Source { get; set; }

        public string ConnectedAsset { get; set; }

        public string PersonId { get; set; }

        public string Term { get; set; }

        public string Notes { get; set; }

        public double? PaidTillDate { get; set; }

        public DateTime? PaymentDate { get; set; }

        public string ProductPartnerDescription { get; set; }

        public string Vunr { get; set; }

        public string Status { get; set; }

        public double? GrossPremium { get; set; }

        public double? NetPremium { get; set; }

        public double? EmployerContributionAmount { get; set; }

        public double? TaxDiscountAmount { get; set; }

        public double? DeathSumInsured { get; set; }

        public DateTime? DeathSumInsuredEndOfInsurance { get; set; }

        public double? AccidentalDeathSumInsured { get; set; }

        public DateTime? AccidentalDeathSumInsuredEndOfInsurance { get; set; }

        public double? DeathDecliningSumInsured { get; set; }

        public DateTime? DeathDecliningSumInsuredEndOfInsurance { get; set; }

        public double? FirstDegreeOfDisabilitySumInsured { get; set; }

        public DateTime? FirstDegreeOfDisabilitySumInsuredEndOfInsurance { get; set; }

        public double? SecondDegreeOfDisabilitySumInsured { get; set; }

        public DateTime? SecondDegreeOfDisabilitySumInsuredEndOfInsurance { get; set; }

        public double? ThirdDegreeOfDisabilitySumInsured { get; set; }

        public DateTime? ThirdDegreeOfDisabilitySumInsuredEndOfInsurance { get; set; }

        public double? InjuryDailyCompensationAmount { get; set; }

        public DateTime? InjuryDailyCompensationEndOfInsurance { get; set; }

        public double? EmploymentIncapacityDailyCompensationAmount { get; set; }

        public DateTime? EmploymentIncapacityDailyCompensationEndOfInsurance { get; set; }

        public double? HospitalizationDailyCompensationAmount { get; set; }

        public DateTime? HospitalizationDailyCompensationEndOfInsurance { get; set; }

        public double? InjuryPermanentConsequencesWithProgressionSumInsured { get; set; }

        public DateTime? InjuryPermanentConsequencesWithProgressionSumInsuredEndOfInsurance { get; set; }

        public double? InjuryPermanentConsequencesWithoutProgressionSumInsured { get; set; }

        public DateTime? InjuryPermanentConsequencesWithoutProgressionSumInsuredEndOfInsurance { get; set; }

        public double? CriticalIllnessSumInsured { get; set; }

        public DateTime? CriticalIllnessSumInsuredEndOfInsurance { get; set; }

        public double? InvestmentHorizon { get; set; }

        public double? CurrentValue { get; set; }

        public DateTime? CurrentValueDate { get; set; }

        public double? ExpectedRevenue { get; set; }

        public double? ResponsibilityLimitForPropetyDamage { get; set; }

        public double? ResponsibilityLimitForBodilyInjury { get; set; }
    }

    public class ServiceCheck : EntityBase
    {
        public string PersonId { get; set; }

        public string QuesOneDescription { get; set; }

        public string QuesTwoDescription { get; set; }

        public string QuesThreeDescription { get; set; }

        public string QuesFourDescription { get; set; }

        public string QuesFiveDescription { get; set; }

        public string QuesSixDescription { get; set; }
    }

    public class SnAnnouncement : EntityBase
    {
        public string Title { get; set; }

        public string Subtitle { get; set; }

        public string Message { get; set; }

        public DateTime? StartDate { get; set; }

        public DateTime? EndDate { get; set; }

        public DateTime? PublishTime { get; set; }

        public DateTime? AbortTime { get; set; }

        public int State { get; set; }
    }

    public class SnApplicationBasket : EntityBase
    {
        public string SnApplicationId { get; set; }

        public string CategoryId { get; set; }

        public string Category { get; set; }

        public string SubCategory { get; set; }
    }

    public class SnMeeting : EntityBase
    {
        public string ActivitySubject { get; set; }

        public string MeetingCategory { get; set; }

        public string MeetingSubCategory { get; set; }

        public string RelatedToCategory { get; set; }

        public string RelatedToItem { get; set; }

        public string Date { get; set; }

        public string[] FileIds { get; set; }

        public string Time { get; set; }

        public string Location { get; set; }

        public string ReservationId { get; set; }
    }

    public class SnMotivationalFactor : EntityBase
    {
        public string GoalName { get; set; }

        public double ValueOfMoney { get; set; }

        public double Priority { get; set; }

        public string Deadline { get; set; }
    }

    public class Contact : EntityBase
    {
    }

    public class Partner : EntityBase
    {
    }

    public class CoverageScope : EntityBase
    {
    }

    public class CustomerResource : EntityBase
    {
    }
}
