// Stand-in for the platform namespace Dalsalix.Ecap.Entities.PrimaryEntities.QUARENEX: its entity classes,
// with only the properties the built validators read or write.
using System.Collections.Generic;
using Dalsalix.Ecap.GraphQL.Entity;

namespace Dalsalix.Ecap.Entities.PrimaryEntities.QUARENEX
{
    public class CandidateJobInterest : EntityBase
    {
        public string Candidate { get; set; }

        public string ContactData { get; set; }

        public bool HasContacted { get; set; }

        public bool HasInterested { get; set; }

        public bool HasViewed { get; set; }

        public string Job { get; set; }

        public string ViewData { get; set; }
    }

    public class OrganizationAdministrator
    {
        public string Email { get; set; }

        public string Name { get; set; }
    }

    public class QuarenexCandidate : EntityBase
    {
        public string Email { get; set; }

        public string FirstName { get; set; }

        public List<string> Functions { get; set; }

        public string Language { get; set; }

        public string LastName { get; set; }

        public string Salutation { get; set; }

        public string UserId { get; set; }
    }

    public class QuarenexOrganization : EntityBase
    {
        public List<OrganizationAdministrator> Administrators { get; set; }

        public string IsActive { get; set; }

        public string Name { get; set; }

        public string OrganizationId { get; set; }
    }
}
