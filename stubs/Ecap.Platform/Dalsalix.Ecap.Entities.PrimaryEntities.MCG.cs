// Stand-in for the platform namespace Dalsalix.Ecap.Entities.PrimaryEntities.MCG: its entity classes,
// with only the properties the built validators read or write.
using Dalsalix.Ecap.GraphQL.Entity;

namespace Dalsalix.Ecap.Entities.PrimaryEntities.MCG
{
    public class CandidateJobInterest : EntityBase
    {
        public string Candidate { get; set; }

        public string ContactData { get; set; }

        public string ContactedData { get; set; }

        public bool HasContacted { get; set; }

        public bool HasInterested { get; set; }

        public bool HasViewed { get; set; }

        public string Job { get; set; }

        public string ViewData { get; set; }

        public string ViewedData { get; set; }
    }

    public class ForbiddenJob : EntityBase
    {
        public string Title { get; set; }
    }
}
