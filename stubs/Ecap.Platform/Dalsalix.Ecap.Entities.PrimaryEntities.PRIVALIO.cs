// Stand-in for the platform namespace Dalsalix.Ecap.Entities.PrimaryEntities.PRIVALIO: its entity classes,
// with only the properties the built validators read or write.
using System;
using Dalsalix.Ecap.GraphQL.Entity;

namespace Dalsalix.Ecap.Entities.PrimaryEntities.PRIVALIO
{
    public class NetworkPartner : EntityBase
    {
    }

    public class PRIVALIOAnnouncement : EntityBase
    {
        public string Category { get; set; }

        public string StartDateTime { get; set; }

        public string Title { get; set; }
    }

    public class PRIVALIOCalendarEvent : EntityBase
    {
        public string Category { get; set; }

        public DateTime EndDate { get; set; }

        public string[] MarketNames { get; set; }

        public string PartnerId { get; set; }

        public DateTime StartDate { get; set; }

        public string SubsidiaryId { get; set; }

        public string Title { get; set; }
    }

    public class PRIVALIOClientNews : EntityBase
    {
        public string Description { get; set; }

        public string DescriptionWithCkEditorTags { get; set; }

        public bool IsPublished { get; set; }

        public string Title { get; set; }
    }

    public class PRIVALIOOrganization : EntityBase
    {
    }

    public class PRIVALIOWorkflow : EntityBase
    {
    }
}
