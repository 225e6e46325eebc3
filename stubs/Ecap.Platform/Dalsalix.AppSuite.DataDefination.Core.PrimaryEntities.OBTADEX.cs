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
}
