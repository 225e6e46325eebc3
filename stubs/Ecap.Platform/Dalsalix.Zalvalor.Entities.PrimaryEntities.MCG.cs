// Stand-in for the platform namespace Dalsalix.Zalvalor.Entities.PrimaryEntities.MCG: its entity classes, with only the properties the
// built validators read or write.
using System;
using System.Collections.Generic;
using Dalsalix.Zalvalor.GraphQL.Entity;

namespace Dalsalix.Zalvalor.Entities.PrimaryEntities.MCG
{
    public class McgCandidate : EntityBase
    {
        public string Email { get; set; }

        public string FirstName { get; set; }

        public string Language { get; set; }

        public string LastName { get; set; }

        public string UserId { get; set; }
    }

    public class McgOrganization : EntityBase
    {
        public List<Dalsalix.Zalvalor.Entities.SecondaryEntities.MCG.McgAdministrator> Administrators { get; set; }

        public Dalsalix.Zalvalor.Entities.SecondaryEntities.MCG.McgContactPerson ContactPerson { get; set; }

        public bool IsActive { get; set; }

        public string Name { get; set; }

        public string OrganizationId { get; set; }
    }
}
