// Stand-in for the platform namespace Selise.Ecap.Entities.PrimaryEntities.MCG: its entity classes, with only the properties the
// built validators read or write.
using System;
using System.Collections.Generic;
using Selise.Ecap.GraphQL.Entity;

namespace Selise.Ecap.Entities.PrimaryEntities.MCG
{
    public class McgCandidate : EntityBase
    {
        public string UserId { get; set; }

        public string Email { get; set; }

        public string PhoneNumber { get; set; }

        public DateTime? DateOfBirth { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }
    }

    public class McgJob : EntityBase
    {
        public string Title { get; set; }

        public string Description { get; set; }

        public McgJobOrganization Organization { get; set; }
    }

    public class McgOrganization : EntityBase
    {
        public string Name { get; set; }

        public string OrganizationId { get; set; }

        public McgContactPerson ContactPerson { get; set; }
    }

    public class McgContactPerson
    {
        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string Email { get; set; }
    }

    public class McgJobOrganization
    {
        public string Name { get; set; }

        public string OrganizationId { get; set; }
    }
}
