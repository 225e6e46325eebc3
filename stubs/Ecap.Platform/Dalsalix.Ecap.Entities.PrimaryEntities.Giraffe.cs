// Stand-in for the platform namespace Dalsalix.Ecap.Entities.PrimaryEntities.Giraffe: its entity classes,
// with only the properties the built validators read or write.
using System;
using Dalsalix.Ecap.GraphQL.Entity;

namespace Dalsalix.Ecap.Entities.PrimaryEntities.Giraffe
{
    public class GiAddress : EntityBase
    {
        public string City { get; set; }

        public string Country { get; set; }

        public string Region { get; set; }

        public string Street { get; set; }

        public string Zip { get; set; }
    }

    public class GiMandateChange : EntityBase
    {
    }

    public class GiOrganization : EntityBase
    {
    }

    public class GiOrganizationCreationApproval : EntityBase
    {
        public bool Approved { get; set; }

        public string CreatedBy { get; set; }

        public GiOrganization Organization { get; set; }

        public string RequestedUserDisplayName { get; set; }

        public string Status { get; set; }
    }

    public class GiProcess : EntityBase
    {
    }

    public class GiProcessFile : EntityBase
    {
    }

    public class GiraffePerson : EntityBase
    {
        public DateTime? DateOfBirth { get; set; }

        public string Designation { get; set; }

        public string FinmaId { get; set; }

        public string FirstName { get; set; }

        public string Gender { get; set; }

        public string GiPersonOrganizations { get; set; }

        public DateTime? LastLogInTime { get; set; }

        public string LastName { get; set; }

        public GiAddress MailingAddress { get; set; }

        public string OfficialEmail { get; set; }

        public string OfficialPhoneNumber { get; set; }

        public string PhoneNumber { get; set; }

        public GiAddress PrimaryAddress { get; set; }

        public string Roles { get; set; }

        public string Salutation { get; set; }

        public string UserIdentifier { get; set; }
    }
}
