// Stand-in for the platform namespace Dalsalix.Ecap.Entity.TagValidators: the connection entity as the older
// validators (which take their rule arguments as Dalsalix.AppSuite.DataDefination.Core.IEntity) see it.
using Dalsalix.AppSuite.DataDefination.Core;

namespace Dalsalix.Ecap.Entity.TagValidators
{
    public class Connection : Dalsalix.Ecap.Entity.Connection, IEntity
    {
    }
}
