// Stand-in for the platform namespace Dalsalix.Ecap.Entities.PrimaryEntities.Torvera: its entity classes,
// with only the properties the built validators read or write.
using System;
using System.Collections.Generic;
using Dalsalix.Ecap.GraphQL.Entity;

namespace Dalsalix.Ecap.Entities.PrimaryEntities.Torvera
{
    public class EmailDetail
    {
        public string Email { get; set; }

        public string Type { get; set; }
    }

    public class PhoneDetail
    {
        public string Phone { get; set; }

        public string Type { get; set; }
    }

    public class TorveraCampaign : EntityBase
    {
        public string Name { get; set; }

        public string Status { get; set; }

        public string Type { get; set; }

        public string WorkflowInstance { get; set; }
    }

    public class TorveraLead : EntityBase
    {
        public DateTime? DateOfBirth { get; set; }

        public string DisplayName { get; set; }

        public List<EmailDetail> Emails { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string MiddleName { get; set; }

        public List<PhoneDetail> PhoneNumbers { get; set; }

        public string Salutation { get; set; }

        public string Sex { get; set; }
    }
}
