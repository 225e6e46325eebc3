// Stand-in for the platform namespace Dalsalix.Ecap.Entities.PrimaryEntities.IDM: its entity classes,
// with only the properties the built validators read or write.
using Dalsalix.Ecap.GraphQL.Entity;

namespace Dalsalix.Ecap.Entities.PrimaryEntities.IDM
{
    public class BasicInformation
    {
        public string Description { get; set; }

        public string Name { get; set; }

        public string Type { get; set; }
    }

    public class ContactInformation
    {
        public string Email { get; set; }

        public string Website { get; set; }
    }

    public class Hotel : EntityBase
    {
        public BasicInformation BasicInformation { get; set; }

        public ContactInformation ContactInformation { get; set; }

        public Information Information { get; set; }

        public Location Location { get; set; }
    }

    public class IDMCalendarEvent : EntityBase
    {
        public string EndTime { get; set; }

        public string StartTime { get; set; }

        public string Title { get; set; }
    }

    public class Information
    {
        public double MaximumPrice { get; set; }

        public double MinimumPrice { get; set; }
    }

    public class Location
    {
        public string Address { get; set; }
    }
}
