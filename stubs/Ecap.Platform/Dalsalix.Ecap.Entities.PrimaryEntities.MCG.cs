// Stand-in for the platform namespace Dalsalix.Ecap.Entities.PrimaryEntities.MCG: its entity classes,
// with only the properties the built validators read or write.
using Dalsalix.Ecap.GraphQL.Entity;

namespace Dalsalix.Ecap.Entities.PrimaryEntities.MCG
{
    public class CandidateJobInterest : EntityBase
    {
    }

    public class ForbiddenJob : EntityBase
    {
        public string Title { get; set; }
    }
}
