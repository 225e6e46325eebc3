// Stand-in for the platform namespace Dalsalix.Ecap.Entities.PrimaryEntities.IDM: its entity classes,
// with only the properties the built validators read or write.
using Dalsalix.Ecap.GraphQL.Entity;

namespace Dalsalix.Ecap.Entities.PrimaryEntities.IDM
{
    public class Hotel : EntityBase
    {
        public string BasicInformation { get; set; }

        public string ContactInformation { get; set; }

        public string Information { get; set; }

        public string Location { get; set; }
    }

    public class IDMCalendarEvent : EntityBase
    {
        public string EndTime { get; set; }

        public string StartTime { get; set; }

        public string Title { get; set; }
    }
}
