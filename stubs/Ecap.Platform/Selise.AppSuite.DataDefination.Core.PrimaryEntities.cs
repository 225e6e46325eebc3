// Stand-in for the platform namespace Selise.AppSuite.DataDefination.Core.PrimaryEntities: its entity classes, with only
// the properties the built validators read or write.
using System;
using System.Collections.Generic;
using Selise.AppSuite.DataDefination.Core;

namespace Selise.AppSuite.DataDefination.Core.PrimaryEntities
{
    public class Investment : IEntity
    {
        public string BrokerManr { get; set; }

        public DateTime? CommisionSystemContractDate { get; set; }

        public string ContractId { get; set; }

        public string ContractNumber { get; set; }

        public string Currency { get; set; }

        public string IdPerson { get; set; }

        public DateTime? InvestmentEndDate { get; set; }

        public DateTime? InvestmentStartDate { get; set; }

        public string IsinNumber { get; set; }

        public string MainContractId { get; set; }

        public string OriginalCurrency { get; set; }

        public double Payment { get; set; }

        public DateTime? PaymentDate { get; set; }

        public string PaymentFrequency { get; set; }

        public double PaymentSum { get; set; }

        public string PersonId { get; set; }

        public string ProductCardId { get; set; }

        public DateTime? QuestionareFilledDate { get; set; }

        public bool? QuestionareRefused { get; set; }
    }

    public class SOLTEDEXProduct : IEntity
    {
        public string ProductName { get; set; }

        public string PartnerName { get; set; }

        public string MarketName { get; set; }

        public string CategoryName { get; set; }

        public string Description { get; set; }
    }
}
