// Stand-in for the platform namespace Dalsalix.Zalvalor.Entities.PrimaryEntities.OBTADEX: its entity classes, with only the properties the
// built validators read or write.
using System;
using System.Collections.Generic;
using Dalsalix.Zalvalor.GraphQL.Entity;

namespace Dalsalix.Zalvalor.Entities.PrimaryEntities.OBTADEX
{
    public class Loan : EntityBase
    {
        public double? Amount { get; set; }

        public double? AmountLeft { get; set; }

        public double? AmountPayableAfterIOPeriod { get; set; }

        public string Collateral { get; set; }

        public string ConnectedAsset { get; set; }

        public string ContractNumber { get; set; }

        public string Description { get; set; }

        public double? DownPayment { get; set; }

        public DateTime? EndDate { get; set; }

        public double? ExtraPayment { get; set; }

        public double? InstallmentAmount { get; set; }

        public double? InterestAmount { get; set; }

        public int InterestOnlyPeriod { get; set; }

        public double? InterestRate { get; set; }

        public double? MoneyFactor { get; set; }

        public string Notes { get; set; }

        public double? PaidTillNow { get; set; }

        public double? PayableAmount { get; set; }

        public string PaymentFrequency { get; set; }

        public string PersonId { get; set; }

        public string ProductPartnerDescription { get; set; }

        public string Provider { get; set; }

        public double? RemainingAmount { get; set; }

        public double? ResidualValue { get; set; }

        public string Source { get; set; }

        public DateTime? StartDate { get; set; }

        public int Term { get; set; }

        public string Title { get; set; }

        public string Type { get; set; }

        public double? ValueOfTradeIn { get; set; }
    }
}
