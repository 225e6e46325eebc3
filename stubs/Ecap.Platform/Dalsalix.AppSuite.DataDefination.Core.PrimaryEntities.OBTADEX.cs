// Stand-in for the platform namespace Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.OBTADEX: its entity classes, with only the properties the
// built validators read or write.
using System;
using System.Collections.Generic;
using Dalsalix.Ecap.Entity;

namespace Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.OBTADEX
{
    public class CustomerResource : EntityBase
    {
        public bool IsMeetingRecord { get; set; }

        public string Name { get; set; }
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
}
