// Stand-in for the platform namespace Selise.AppSuite.DataDefination.Core.PrimaryEntities.CreditWorld: its entity classes, with only the properties the
// built validators read or write.
using System;
using System.Collections.Generic;
using Selise.Ecap.Entity;

namespace Selise.AppSuite.DataDefination.Core.PrimaryEntities.CreditWorld
{
    public class Investment : EntityBase
    {
        public double Amount { get; set; }
    }

    public class InvestmentBond : EntityBase
    {
        public string BondName { get; set; }

        public DateTime EndOfSubscriptionDate { get; set; }

        public int Rating { get; set; }

        public double FinancingVolume { get; set; }

        public string FinancingPurpose { get; set; }

        public DateTime IndicativeStartDate { get; set; }

        public DateTime IndicativeEndDate { get; set; }

        public string CompanyName { get; set; }

        public string Adress { get; set; }

        public string Business { get; set; }

        public string Sales { get; set; }

        public string Summary { get; set; }

        public string RegistrationNumber { get; set; }

        public string NoOfEmployees { get; set; }

        public string Profit { get; set; }

        public string Various { get; set; }
    }
}
