// Stand-in for the platform namespace Dalsalix.Ecap.Entities.PrimaryEntities.QUARENEX: its entity classes,
// with only the properties the built validators read or write.
using Dalsalix.Ecap.GraphQL.Entity;

namespace Dalsalix.Ecap.Entities.PrimaryEntities.QUARENEX
{
    public class CandidateJobInterest : EntityBase
    {
    }

    public class QuarenexCandidate : EntityBase
    {
        public string Email { get; set; }

        public string FirstName { get; set; }

        public string Functions { get; set; }

        public string Language { get; set; }

        public string LastName { get; set; }

        public string Salutation { get; set; }

        public string UserId { get; set; }
    }

    public class QuarenexOrganization : EntityBase
    {
        public string Administrators { get; set; }

        public string IsActive { get; set; }

        public string Name { get; set; }

        public string OrganizationId { get; set; }
    }
}
