// Stand-in for the platform namespace Dalsalix.Ecap.Entities.PrimaryEntities.SLPC.Task: its entity classes,
// with only the properties the built validators read or write.
using Dalsalix.Ecap.GraphQL.Entity;

namespace Dalsalix.Ecap.Entities.PrimaryEntities.SLPC.Task
{
    public class SLPCTask : EntityBase
    {
        public string Description { get; set; }

        public string EndDate { get; set; }

        public string Organizer { get; set; }

        public string Priority { get; set; }

        public string RelatedToCategory { get; set; }

        public string ResponsiblePerson { get; set; }

        public string ResponsiblePersonName { get; set; }

        public string StartDate { get; set; }

        public string Status { get; set; }

        public string[] TaskTags { get; set; }

        public string[] Team { get; set; }

        public string Title { get; set; }
    }
}
