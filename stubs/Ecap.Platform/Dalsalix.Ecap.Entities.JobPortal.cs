// Stand-in for the platform namespace Dalsalix.Ecap.Entities.JobPortal: its entity classes,
// with only the properties the built validators read or write.
using Dalsalix.Ecap.GraphQL.Entity;

namespace Dalsalix.Ecap.Entities.JobPortal
{
    public class JobPortalAddress : EntityBase
    {
        public string City { get; set; }

        public string Country { get; set; }

        public string FormattedAddress { get; set; }

        public string PostCode { get; set; }

        public string State { get; set; }
    }
}
