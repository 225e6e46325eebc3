// Stand-in for the platform namespace Dalsalix.AppSuite.DataDefination.Core: the entity contract that the older
// validators (entities straight in Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities) take their rule arguments as.
namespace Dalsalix.AppSuite.DataDefination.Core
{
    public interface IEntity
    {
    }
}
