// Stand-in for Selise.* platform namespaces (framework family S) that the built validators import but take no member from:
// each holds only an internal marker type, so that their using directives resolve.
namespace Selise.AppSuite.DataDefination.Core.PrimaryEntities.SLPP
{
    internal static class NamespaceMarker
    {
    }
}

namespace Selise.AppSuite.DataDefination.Core.PrimaryEntities.StorageService
{
    internal static class NamespaceMarker
    {
    }
}

namespace Selise.Ecap.DAL.DataContext
{
    internal static class NamespaceMarker
    {
    }
}

namespace Selise.Ecap.Entity.MetaData
{
    internal static class NamespaceMarker
    {
    }
}

namespace Selise.Ecap.Entity.Models
{
    internal static class NamespaceMarker
    {
    }
}

namespace Selise.Ecap.Framework
{
    internal static class NamespaceMarker
    {
    }
}

namespace Selise.Ecap.Framework.Contracts.Entities
{
    internal static class NamespaceMarker
    {
    }
}

namespace Selise.Ecap.Framework.Repositories.Contracts
{
    internal static class NamespaceMarker
    {
    }
}

namespace Selise.Ecap.Infrastructure.Repository.Contracts
{
    internal static class NamespaceMarker
    {
    }
}

namespace Selise.Ecap.Infrastructure.Repository.Contracts.StandardRepository
{
    internal static class NamespaceMarker
    {
    }
}

namespace Selise.Ecap.Structures.StructuredDataTypes
{
    internal static class NamespaceMarker
    {
    }
}
