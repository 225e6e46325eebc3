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
    }

    public class Shipment : EntityBase
    {
    }
}
