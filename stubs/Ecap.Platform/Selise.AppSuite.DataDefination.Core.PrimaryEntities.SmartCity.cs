// Stand-in for the platform namespace Selise.AppSuite.DataDefination.Core.PrimaryEntities.SmartCity: its entity classes, with only the properties the
// built validators read or write.
using System;
using System.Collections.Generic;
using Selise.Ecap.Entity;

namespace Selise.AppSuite.DataDefination.Core.PrimaryEntities.SmartCity
{
    public class Audit : EntityBase
    {
    }

    public class Client : EntityBase
    {
    }

    public class ClientPlace : EntityBase
    {
        public string ClientName { get; set; }

        public string Address { get; set; }

        public string PlaceName { get; set; }

        public string PlaceTypeKey { get; set; }

        public string PlaceTypeValue { get; set; }
    }

    public class ClientSite : EntityBase
    {
    }

    public class Observation : EntityBase
    {
    }

    public class ProfileQuestion : EntityBase
    {
        public string QuestionTitle { get; set; }
    }

    public class ProfileQuestionSection : EntityBase
    {
        public string SetName { get; set; }
    }

    public class ProfileQuestionSet : EntityBase
    {
        public string SetName { get; set; }
    }

    public class ProfileQuestionsAnswer : EntityBase
    {
        public string AuditId { get; set; }
    }

    public class Project : EntityBase
    {
        public string SiteId { get; set; }

        public string SiteName { get; set; }

        public string CertificationTypeKey { get; set; }

        public string CertificationTypeName { get; set; }

        public string ProductCategoryKey { get; set; }

        public string ProductCategoryName { get; set; }

        public string ConstructionProductId { get; set; }

        public string ConstructionProductName { get; set; }
    }

    public class ProjectSite : EntityBase
    {
    }

    public class ReportInformation : EntityBase
    {
        public string ReportName { get; set; }

        public string ReportType { get; set; }

        public string Legend { get; set; }

        public string QueryInfo { get; set; }
    }

    public class Shipment : EntityBase
    {
    }

    public class SiteManager : EntityBase
    {
    }

    public class SiteMap : EntityBase
    {
        public string ClientSiteId { get; set; }
    }

    public class SiteStats : EntityBase
    {
        public string SiteId { get; set; }
    }

    public class SiteVendor : EntityBase
    {
    }
}
