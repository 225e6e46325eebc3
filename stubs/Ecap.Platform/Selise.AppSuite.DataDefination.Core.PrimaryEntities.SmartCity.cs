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

    public class ClientPlace : EntityBase
    {
        public string ClientName { get; set; }

        public string Address { get; set; }
    }

    public class ClientSite : EntityBase
    {
    }

    public class ReportInformation : EntityBase
    {
        public string ReportName { get; set; }

        public string ReportType { get; set; }

        public string Legend { get; set; }

        public string QueryInfo { get; set; }
    }

    public class SiteStats : EntityBase
    {
        public string SiteId { get; set; }
    }
}
