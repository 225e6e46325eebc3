// Stand-in for the platform namespace Selise.Ecap.Entities.PrimaryEntities.Arc: its entity classes, with only the properties the
// built validators read or write.
using System;
using System.Collections.Generic;
using Selise.Ecap.GraphQL.Entity;

namespace Selise.Ecap.Entities.PrimaryEntities.Arc
{
    public class ArcCampaign : EntityBase
    {
        public string Name { get; set; }

        public string Type { get; set; }

        public string Status { get; set; }

        public string WorkflowInstance { get; set; }
    }

    public class ArcCompany : EntityBase
    {
        public string Name { get; set; }

        public List<ArcCompanyEmail> Emails { get; set; }

        public List<ArcCompanyPhoneNumber> PhoneNumbers { get; set; }
    }

    public class ArcCompanyEmail
    {
        public string Email { get; set; }

        public string Type { get; set; }
    }

    public class ArcCompanyPhoneNumber
    {
        public string Phone { get; set; }

        public string Type { get; set; }
    }
}
