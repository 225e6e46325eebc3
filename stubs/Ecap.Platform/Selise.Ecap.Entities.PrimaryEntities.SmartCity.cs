// Stand-in for the platform namespace Selise.Ecap.Entities.PrimaryEntities.SmartCity: its entity classes, with only the properties the
// built validators read or write.
using System;
using System.Collections.Generic;
using Selise.Ecap.GraphQL.Entity;

namespace Selise.Ecap.Entities.PrimaryEntities.SmartCity
{
    public class GdprContent : EntityBase
    {
        public string TermAndConditionType { get; set; }

        public string SiteId { get; set; }
    }

    public class LeanDocument : EntityBase
    {
        public string FileId { get; set; }

        public string FileName { get; set; }

        public string ProjectName { get; set; }

        public string SiteName { get; set; }
    }

    public class Client : EntityBase
    {
    }

    public class Project : EntityBase
    {
        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }
    }

    public class Shipment : EntityBase
    {
    }

    public class ProjectSite : EntityBase
    {
        public string SiteName { get; set; }

        public string City { get; set; }

        public string Zip { get; set; }

        public string SiteAddress { get; set; }

        public string ProjectId { get; set; }

        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }
    }

    public class WareHouseSiteResponsiblePerson : EntityBase
    {
        public string Email { get; set; }
    }

    public class Incident : EntityBase
    {
        public string Remark { get; set; }

        public string SiteId { get; set; }

        public string ShipmentId { get; set; }
    }

    public class ClientPlace : EntityBase
    {
    }

    public class Audit : EntityBase
    {
        public string AuditName { get; set; }
    }
}
