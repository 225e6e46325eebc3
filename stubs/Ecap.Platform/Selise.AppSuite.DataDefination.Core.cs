// Stand-in for the platform namespace Selise.AppSuite.DataDefination.Core: the entity contract of the older entities
// in Selise.AppSuite.DataDefination.Core.PrimaryEntities.
namespace Selise.AppSuite.DataDefination.Core
{
    public interface IEntity
    {
    }
}
