// Stand-in for the platform namespace Dalsalix.Ecap.Entities.PrimaryEntities.Security: its entity classes,
// with only the properties the built validators read or write.
using Dalsalix.Ecap.GraphQL.Entity;

namespace Dalsalix.Ecap.Entities.PrimaryEntities.Security
{
    public class User : EntityBase
    {
        public string Email { get; set; }

        public string[] Roles { get; set; }
    }
}
