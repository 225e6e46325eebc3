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
        public string ClientName { get; set; }

        public string[] ClientModules { get; set; }
    }

    public class Project : EntityBase
    {
        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }

        public string ProjectName { get; set; }

        public string ClientName { get; set; }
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

    public class ProjectManager : EntityBase
    {
        public string ManagerName { get; set; }
    }

    public class ShipmentLeanCard : EntityBase
    {
        public string ActivityId { get; set; }

        public string ProjectId { get; set; }

        public string SiteId { get; set; }

        public string ShipmentId { get; set; }
    }

    public class SiteEquipment : EntityBase
    {
        public string NameDe { get; set; }

        public string SiteId { get; set; }

        public string SiteName { get; set; }

        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }
    }

    public class SiteInstruction : EntityBase
    {
        public string SiteId { get; set; }
    }
}
