// Stand-in for Selise.* platform namespaces (framework family S) that the built validators import but take no member from:
// each holds only an internal marker type, so that their using directives resolve.
namespace Selise.AppSuite.DataDefination.Core.Common
{
    internal static class NamespaceMarker
    {
    }
}

namespace Selise.AppSuite.DataDefination.Core.PrimaryEntities.IoT
{
    internal static class NamespaceMarker
    {
    }
}

namespace Selise.AppSuite.DataDefination.Core.PrimaryEntities.Taxonomy
{
    internal static class NamespaceMarker
    {
    }
}

namespace Selise.AppSuite.DataDefination.Core.SecurityEntities
{
    internal static class NamespaceMarker
    {
    }
}

namespace Selise.AppSuite.DataDefination.Core.SessionEntities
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

namespace Selise.Ecap.Entity.AppData
{
    internal static class NamespaceMarker
    {
    }
}

namespace Selise.Ecap.Entity.Contracts
{
    internal static class NamespaceMarker
    {
    }
}

namespace Selise.Ecap.Entity.ManipulatedFields
{
    internal static class NamespaceMarker
    {
    }
}

namespace Selise.Ecap.Entity.MessageContracts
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

namespace Selise.Ecap.Entity.Models.System
{
    internal static class NamespaceMarker
    {
    }
}

namespace Selise.Ecap.Entity.Tags
{
    internal static class NamespaceMarker
    {
    }
}

namespace Selise.Ecap.Entity.ValidationResources.Attributes
{
    internal static class NamespaceMarker
    {
    }
}

namespace Selise.Ecap.Entity.ValidationResources.Exceptions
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

namespace Selise.Ecap.Framework.Applications.Messaging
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

namespace Selise.Ecap.Framework.Services.JsonParser
{
    internal static class NamespaceMarker
    {
    }
}

namespace Selise.Ecap.Framework.Services.SchemaManager.Services.TagValidator
{
    internal static class NamespaceMarker
    {
    }
}

namespace Selise.Ecap.Infrastructure.Repository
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

namespace Selise.Ecap.Infrastructure.Server
{
    internal static class NamespaceMarker
    {
    }
}

namespace Selise.Ecap.Infrastructure.Server.Messaging
{
    internal static class NamespaceMarker
    {
    }
}

namespace Selise.Ecap.Infrastructure.Services.Infrastructure.Contracts
{
    internal static class NamespaceMarker
    {
    }
}

namespace Selise.Ecap.SimpleLogger
{
    internal static class NamespaceMarker
    {
    }
}

namespace Selise.Ecap.SimpleLogger.Contracts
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

namespace Selise.Ecap.Tag.TagObjects
{
    internal static class NamespaceMarker
    {
    }
}

namespace Selise.Ecap.TagValidator.Exceptions
{
    internal static class NamespaceMarker
    {
    }
}

namespace Selise.Ecap.TagValidator.Model
{
    internal static class NamespaceMarker
    {
    }
}

namespace Selise.Framework.DataService.Entity.Contracts
{
    internal static class NamespaceMarker
    {
    }
}

namespace DataAccess.DataRepository.SLPP
{
    internal static class NamespaceMarker
    {
    }
}
