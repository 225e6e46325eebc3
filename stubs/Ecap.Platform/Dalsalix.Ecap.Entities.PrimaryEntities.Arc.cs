// Stand-in for the platform namespace Dalsalix.Ecap.Entities.PrimaryEntities.Arc: its entity classes,
// with only the properties the built validators read or write.
using Dalsalix.Ecap.GraphQL.Entity;

namespace Dalsalix.Ecap.Entities.PrimaryEntities.Arc
{
    public class ArcCustomer : EntityBase
    {
        public string CompanyId { get; set; }

        public string DateOfBirth { get; set; }

        public string DisplayName { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string MiddleName { get; set; }

        public string MonthOfBirth { get; set; }

        public string Salutation { get; set; }

        public string Sex { get; set; }
    }
}
