// Stand-in for the platform namespace Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.LorraNo: its entity classes, with only the properties the
// built validators read or write.
using System;
using System.Collections.Generic;
using Dalsalix.Ecap.Entity;

namespace Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.LorraNo
{
    public class Investment : EntityBase
    {
        public string AccountName { get; set; }

        public string AccountNumber { get; set; }

        public double Aga { get; set; }

        public double Amount { get; set; }

        public double AnnualCharge { get; set; }

        public double AverageYield { get; set; }

        public double BookValue { get; set; }

        public double CurrentValue { get; set; }

        public DateTime? DividendAddedDate { get; set; }

        public double DividendEarnedTillNow { get; set; }

        public double EntryCharge { get; set; }

        public double EstimatedAnnualDividend { get; set; }

        public double ExitCharge { get; set; }

        public string[] InvestmentIndustry { get; set; }

        public DateTime? InvestmentStartDate { get; set; }

        public string IsinNumber { get; set; }

        public string ManagerName { get; set; }

        public string ManagerNumber { get; set; }

        public DateTime? MarketValueUpdatedDate { get; set; }

        public double NetEarning { get; set; }

        public double NetExpenseRatio { get; set; }

        public string Notes { get; set; }

        public double OngoingCharge { get; set; }

        public string[] ParticipatingFund { get; set; }

        public double PerformanceFiveYear { get; set; }

        public double PerformanceOneMonth { get; set; }

        public double PerformanceOneYear { get; set; }

        public double PerformanceSixMonth { get; set; }

        public double PerformanceThreeMonth { get; set; }

        public double PerformanceThreeYear { get; set; }

        public string PersonId { get; set; }

        public string PortfolioType { get; set; }

        public string ProductPartnerDescription { get; set; }

        public string ProviderName { get; set; }

        public int Status { get; set; }

        public string Title { get; set; }

        public string WknNumber { get; set; }
    }
}
