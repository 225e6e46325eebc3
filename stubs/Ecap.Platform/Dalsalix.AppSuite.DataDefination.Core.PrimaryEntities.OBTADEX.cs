// Stand-in for the platform namespace Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.OBTADEX: its entity classes, with only the properties the
// built validators read or write.
using System;
using System.Collections.Generic;
using Dalsalix.Ecap.Entity;

namespace Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.OBTADEX
{
    public class AdvisoryResource : EntityBase
    {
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
    }

    public class SnProductWorkflowPath : EntityBase
    {
    }

    public class WorkflowDocument : EntityBase
    {
    }
}
