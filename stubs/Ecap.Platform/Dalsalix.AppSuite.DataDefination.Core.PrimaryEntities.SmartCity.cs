// Stand-in for the platform namespace Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.SmartCity: its entity classes, with only the properties the
// built validators read or write.
using System;
using System.Collections.Generic;
using Dalsalix.Ecap.Entity;

namespace Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.SmartCity
{
    public class Client : EntityBase
    {
        public string Address { get; set; }

        public string City { get; set; }

        public string ClientIdentifier { get; set; }

        public string ClientName { get; set; }

        public string Street { get; set; }

        public string Zip { get; set; }
    }

    // The site entity of the Zalvalor-built SmartCity validators (IsASite reads it as a Dalsalix.Zalvalor.Entity entity).
    public class ClientPlace : Dalsalix.Zalvalor.Entity.EntityBase
    {
        public string Address { get; set; }

        public string ClientName { get; set; }

        public string PlaceName { get; set; }

        public string PlaceTypeKey { get; set; }

        public string PlaceTypeValue { get; set; }
    }

    public class ClientSite : EntityBase
    {
        public string SiteName { get; set; }
    }

    public class Equipment : EntityBase
    {
        public string SiteId { get; set; }
    }

    public class EquipmentAnnual : EntityBase
    {
        public string SiteId { get; set; }
    }

    public class LeanCard : EntityBase
    {
    }

    public class Material : EntityBase
    {
        public string MaterialDescription { get; set; }

        public string MaterialName { get; set; }

        public string MaterialUnit { get; set; }
    }

    public class Project : EntityBase
    {
    }

    public class ProjectManager : EntityBase
    {
    }

    public class ProjectSite : EntityBase
    {
    }

    public class Shipment : EntityBase
    {
        public string OrganizationId { get; set; }

        public string OrganizationName { get; set; }

        public DateTime ScheduleDate { get; set; }

        public DateTime ScheduleEndDateTime { get; set; }

        public DateTime ScheduleStartDateTime { get; set; }

        public string ShipmentNumber { get; set; }

        public string SiteId { get; set; }

        public string SiteName { get; set; }

        public string[] Slot { get; set; }

        public string UnloadingZoneId { get; set; }

        public string UnloadingZoneName { get; set; }

        public string VehicleNumber { get; set; }
    }

    public class ShipmentEquipment : EntityBase
    {
        public string ShipmentId { get; set; }

        public string SiteId { get; set; }
    }

    public class ShipmentLeanCard : EntityBase
    {
    }

    public class ShipmentMaterial : EntityBase
    {
        public string MaterialName { get; set; }
    }

    public class SiteManager : EntityBase
    {
        public string ManagerName { get; set; }
    }

    public class SiteVendor : EntityBase
    {
        public string OrganizationName { get; set; }
    }

    public class TeamMember : EntityBase
    {
        public string Name { get; set; }
    }

    public class UserSetting : EntityBase
    {
        public string AppId { get; set; }

        public string ObjectId { get; set; }

        public string Setting { get; set; }

        public string UserId { get; set; }
    }

    public class Vehicle : EntityBase
    {
        public string Key { get; set; }

        public string Name { get; set; }

        public string Status { get; set; }
    }
}
