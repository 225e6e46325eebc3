// Stand-in for the platform namespace Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.OBTADEX: its entity classes, with only the properties the
// built validators read or write.
using System;
using System.Collections.Generic;
using Dalsalix.Ecap.Entity;

namespace Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.OBTADEX
{
    public class AdvisoryResource : EntityBase
    {
        public string Description { get; set; }

        public string ProductId { get; set; }

        public string Type { get; set; }

        public string Url { get; set; }
    }

    public class BankAccount : EntityBase
    {
        public string AccountNo { get; set; }

        public string AccountType { get; set; }

        public double Balance { get; set; }

        public string BankCode { get; set; }

        public string Currency { get; set; }

        public string Description { get; set; }

        public string IBANNo { get; set; }

        public string Name { get; set; }

        public string Notes { get; set; }

        public string PersonId { get; set; }

        public decimal[] SixMonthBalances { get; set; }

        public string[] SixMonthNames { get; set; }

        public string Status { get; set; }

        public string Title { get; set; }
    }

    public class Category : EntityBase
    {
    }

    public class CustomerResource : EntityBase
    {
        public string Category { get; set; }

        public string FileId { get; set; }

        public bool IsMeetingRecord { get; set; }

        public string Link { get; set; }

        public string Name { get; set; }

        public string PersonId { get; set; }

        public string Size { get; set; }

        public string Source { get; set; }

        public string Type { get; set; }

        public string UniqueId { get; set; }
    }

    public class Education : EntityBase
    {
        public string EndYear { get; set; }

        public string Institution { get; set; }

        public string LevelCompleted { get; set; }

        public string PersonId { get; set; }

        public string StartYear { get; set; }
    }

    public class FixedAsset : EntityBase
    {
    }

    public class Insure : EntityBase
    {
    }

    public class KeyBenefit : EntityBase
    {
    }

    public class Liabilities : EntityBase
    {
    }

    public class Loan : EntityBase
    {
    }

    public class Employment : EntityBase
    {
        public string CompanyName { get; set; }

        public string Designation { get; set; }

        public DateTime? EmployedSince { get; set; }

        public DateTime? EmployedTill { get; set; }

        public string Industry { get; set; }

        public bool IsStillWorking { get; set; }

        public string PersonId { get; set; }

        public string Type { get; set; }
    }

    public class EntityBasedChat : EntityBase
    {
        public string[] Recipients { get; set; }

        public string TopicEntityName { get; set; }

        public string TopicId { get; set; }

        public string TopicName { get; set; }
    }

    public class FinancialBudget : EntityBase
    {
    }

    public class FinancialFlow : EntityBase
    {
    }

    public class PersonIdentification : EntityBase
    {
        public string[] FileId { get; set; }

        public string IdentificationNo { get; set; }

        public DateTime? IssuedDate { get; set; }

        public string IssuedPlace { get; set; }

        public string PersonId { get; set; }

        public string Type { get; set; }

        public DateTime? ValidityDate { get; set; }
    }

    public class ProductSharedData : EntityBase
    {
        public string MarketName { get; set; }

        public string MarketTag { get; set; }

        public string PartnerId { get; set; }

        public string PartnerName { get; set; }

        public string ProductCategory { get; set; }

        public string ProductId { get; set; }

        public string ProductName { get; set; }

        public string ProductSubCategory { get; set; }
    }

    public class Resource : EntityBase
    {
        public string Category { get; set; }

        public string FileId { get; set; }

        public string Link { get; set; }

        public string Name { get; set; }

        public string ProductId { get; set; }

        public string Size { get; set; }

        public string Type { get; set; }
    }

    public class Retirement : EntityBase
    {
        public double AnnualPayment { get; set; }

        public double AnnualPaymentIncrementRate { get; set; }

        public string ContractNumber { get; set; }

        public string Description { get; set; }

        public DateTime? EndDate { get; set; }

        public double EstimatedAmount { get; set; }

        public double InterestRate { get; set; }

        public double MonthlyPension { get; set; }

        public string Notes { get; set; }

        public double PensionAmount { get; set; }

        public string PersonId { get; set; }

        public string ProductPartnerDescription { get; set; }

        public string Provider { get; set; }

        public int RetirementAge { get; set; }

        public string Source { get; set; }

        public DateTime? StartDate { get; set; }

        public int Term { get; set; }

        public string Title { get; set; }

        public string Type { get; set; }
    }

    public class SOLTEDEXProduct : EntityBase
    {
    }

    public class SnApplication : EntityBase
    {
        public string AdvisorName { get; set; }

        public string Customer { get; set; }

        public string CustomerId { get; set; }

        public string Status { get; set; }

        public string Title { get; set; }
    }

    public class SnProductWorkflowPath : EntityBase
    {
        public string Category { get; set; }

        public string ProductId { get; set; }

        public string ProductName { get; set; }

        public string SnApplicationId { get; set; }

        public string SubCategory { get; set; }

        public string WorkflowId { get; set; }
    }

    public class WorkflowDocument : EntityBase
    {
        public string Category { get; set; }

        public DateTime? DocumentExpirationDateTime { get; set; }

        public string DocumentId { get; set; }

        public string DocumentName { get; set; }

        public string DocumentSource { get; set; }

        public string DocumentType { get; set; }

        public string DocumentUrl { get; set; }

        public string FormType { get; set; }

        public bool IsApprovalRequirement { get; set; }

        public bool IsPrimaryPolicyholder { get; set; }

        public bool IsSecondPolicyholder { get; set; }

        public bool IsSignatureRequirement { get; set; }

        public string MarketName { get; set; }

        public string ProcessingId { get; set; }

        public string StorageFileId { get; set; }

        public string SubCategory { get; set; }

        public string Type { get; set; }
    }

    public class Partner : EntityBase
    {
        public string Description { get; set; }

        public string HelplineEmail { get; set; }

        public string HelplinePhone { get; set; }

        public string Icon { get; set; }

        public string KeyAccountManagerDesignation { get; set; }

        public string KeyAccountManagerEmail { get; set; }

        public string KeyAccountManagerName { get; set; }

        public string KeyAccountManagerNumber { get; set; }

        public string Logo { get; set; }

        public string MarketName { get; set; }

        public string Name { get; set; }

        public string PartnerUrl { get; set; }

        public int TotalProducts { get; set; }
    }

    public class SNAdvisorPromotionStatus : EntityBase
    {
        public string AdvisorPersonId { get; set; }

        public string SNAdvisorPromotionId { get; set; }

        public string Status { get; set; }
    }

    public class ServiceCheck : EntityBase
    {
    }

    public class SnApplicationBasket : EntityBase
    {
    }

    public class SnPlanning : EntityBase
    {
    }

    public class SnProductLicense : EntityBase
    {
        public string LicenseKey { get; set; }

        public string LicenseName { get; set; }
    }

    public class SnProductWorkflowDocument : EntityBase
    {
        public string FileId { get; set; }

        public string ProductId { get; set; }

        public string SnApplicationId { get; set; }

        public string Title { get; set; }

        public string WorkflowPathId { get; set; }
    }

    public class SnSurvey : EntityBase
    {
        public double FinSecChildInitailLifeAmountRequired { get; set; }

        public string FinSecChildInitailLifeCurrentFinMethod { get; set; }

        public string FinSecChildInitailLifeImplementationDate { get; set; }

        public string FinSecChildInitailLifeName { get; set; }

        public string FinSecChildInitailLifeSupportForm { get; set; }

        public double FinSecChildStudyAmountRequired { get; set; }

        public string FinSecChildStudyCurrentFinMethod { get; set; }

        public string FinSecChildStudyImplementationDate { get; set; }

        public string FinSecChildStudyName { get; set; }

        public double[] FinSecDreamAmountRequired { get; set; }

        public string[] FinSecDreamCurrentFinMethod { get; set; }

        public string[] FinSecDreamImplementationDate { get; set; }

        public string[] FinSecDreamIntention { get; set; }

        public double FinSecVehicleEMI { get; set; }

        public double FinSecVehicleForeignSources { get; set; }

        public int FinSecVehicleMaturityLen { get; set; }

        public double FinSecVehicleOwnResources { get; set; }

        public string FinSecVehicleOwnership { get; set; }

        public double FinSecVehiclePrice { get; set; }

        public DateTime? FinSecVehicleRealizationDate { get; set; }

        public string FinSecVehicleType { get; set; }

        public string HealthQuesEightDescription { get; set; }

        public DateTime? HealthQuesEightTime { get; set; }

        public string HealthQuesElevenHeight { get; set; }

        public string HealthQuesElevenWeight { get; set; }

        public string HealthQuesFiveDescription { get; set; }

        public DateTime? HealthQuesFiveTime { get; set; }

        public string HealthQuesFourDescription { get; set; }

        public string HealthQuesFourDuration { get; set; }

        public string HealthQuesNineDescription { get; set; }

        public DateTime? HealthQuesNineTime { get; set; }

        public string HealthQuesOneDescription { get; set; }

        public DateTime? HealthQuesOneTime { get; set; }

        public string HealthQuesSevenDescription { get; set; }

        public DateTime? HealthQuesSevenTime { get; set; }

        public string HealthQuesSixDescription { get; set; }

        public DateTime? HealthQuesSixTime { get; set; }

        public int HealthQuesTenDaily { get; set; }

        public int HealthQuesTenMonthly { get; set; }

        public string HealthQuesThreeDescription { get; set; }

        public DateTime? HealthQuesThreeTime { get; set; }

        public string HealthQuesTwoDescription { get; set; }

        public DateTime? HealthQuesTwoTime { get; set; }

        public double HouseFinBuyHomeCost { get; set; }

        public string HouseFinBuyHomeDate { get; set; }

        public double HouseFinBuyHomeOwnFund { get; set; }

        public double HouseFinBuyNewPropertyCost { get; set; }

        public string HouseFinBuyNewPropertyDate { get; set; }

        public double HouseFinBuyNewPropertyOwnFund { get; set; }

        public int HouseFinHomeLoanDuration { get; set; }

        public double HouseFinHomeLoanTotalEMI { get; set; }

        public double HouseFinRenovateHomeCost { get; set; }

        public string HouseFinRenovateHomeDate { get; set; }

        public double HouseFinRenovateHomeOwnFund { get; set; }

        public double HouseFinRentalHomeMarketValue { get; set; }

        public string HouseFinRentalHomeRent { get; set; }

        public string InvestQuesOneAns { get; set; }

        public string InvestQuesSevenAns { get; set; }

        public string InvestQuesSixAns { get; set; }

        public string InvestQuesThreeAns { get; set; }

        public string InvestQuesTwoAns { get; set; }

        public double PenSecMonthlyIncome { get; set; }

        public double PenSecMonthlyPension { get; set; }

        public int PenSecRetireAge { get; set; }

        public int PenSecRetireDuration { get; set; }

        public double PenSecRetireIncomeAmount { get; set; }

        public string PersonId { get; set; }

        public string SurveyType { get; set; }
    }
}
