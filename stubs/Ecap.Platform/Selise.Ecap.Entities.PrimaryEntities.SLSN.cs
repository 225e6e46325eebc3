// Stand-in for the platform namespace Selise.Ecap.Entities.PrimaryEntities.SLSN: its entity classes, with only the properties the
// built validators read or write.
using System;
using System.Collections.Generic;
using Selise.Ecap.GraphQL.Entity;

namespace Selise.Ecap.Entities.PrimaryEntities.SLSN
{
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
}
