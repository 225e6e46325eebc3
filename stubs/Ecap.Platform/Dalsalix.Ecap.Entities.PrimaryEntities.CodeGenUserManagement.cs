// Stand-in for the platform namespace Dalsalix.Ecap.Entities.PrimaryEntities.CodeGenUserManagement: its entity classes,
// with only the properties the built validators read or write.
using Dalsalix.Ecap.GraphQL.Entity;

namespace Dalsalix.Ecap.Entities.PrimaryEntities.CodeGenUserManagement
{
    public class SnMeeting : EntityBase
    {
    }
}
