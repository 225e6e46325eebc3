// Stand-in for the platform namespace Selise.AppSuite.DataDefination.Core.PrimaryEntities.SAA: its entity classes, with only the properties the
// built validators read or write.
using System;
using System.Collections.Generic;
using Selise.Ecap.Entity;

namespace Selise.AppSuite.DataDefination.Core.PrimaryEntities.SAA
{
    public class CourseRating : EntityBase
    {
        public string UserCount { get; set; }

        public int RatingCount { get; set; }
    }

    public class Customer : EntityBase
    {
    }

    public class NetworkPartner : EntityBase
    {
        public int NumberOfCustomers { get; set; }

        public double TotalProductionInCHF { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public string Logo { get; set; }
    }
}
