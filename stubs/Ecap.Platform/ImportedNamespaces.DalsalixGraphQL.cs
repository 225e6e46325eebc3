// Stand-in for platform namespaces that the built validators of framework family DG import but take no member from:
// each holds only an internal marker type, so that their using directives resolve.

namespace Dalsalix.Ecap.Entities.BaseEntity
{
    internal static class NamespaceMarker
    {
    }
}

namespace Dalsalix.Ecap.Entities.PrimaryEntities
{
    internal static class NamespaceMarker
    {
    }
}

namespace Dalsalix.Ecap.Entities.PrimaryEntities.Acl
{
    internal static class NamespaceMarker
    {
    }
}

namespace Dalsalix.Ecap.Entities.PrimaryEntities.BRATEDOR
{
    internal static class NamespaceMarker
    {
    }
}

namespace Dalsalix.Ecap.Entities.PrimaryEntities.CloudProvider
{
    internal static class NamespaceMarker
    {
    }
}

namespace Dalsalix.Ecap.Entities.PrimaryEntities.ControlPanel
{
    internal static class NamespaceMarker
    {
    }
}

namespace Dalsalix.Ecap.Entities.PrimaryEntities.Ecommerce
{
    internal static class NamespaceMarker
    {
    }
}

namespace Dalsalix.Ecap.Entities.PrimaryEntities.FileEntities
{
    internal static class NamespaceMarker
    {
    }
}

namespace Dalsalix.Ecap.Entities.PrimaryEntities.HR.DCM
{
    internal static class NamespaceMarker
    {
    }
}

namespace Dalsalix.Ecap.Entities.PrimaryEntities.JobFeed
{
    internal static class NamespaceMarker
    {
    }
}

namespace Dalsalix.Ecap.Entities.PrimaryEntities.JobPortal.Meta
{
    internal static class NamespaceMarker
    {
    }
}

namespace Dalsalix.Ecap.Entities.PrimaryEntities.MailService
{
    internal static class NamespaceMarker
    {
    }
}

namespace Dalsalix.Ecap.Entities.PrimaryEntities.NTUser
{
    internal static class NamespaceMarker
    {
    }
}

namespace Dalsalix.Ecap.Entities.PrimaryEntities.PIM
{
    internal static class NamespaceMarker
    {
    }
}

namespace Dalsalix.Ecap.Entities.PrimaryEntities.PSG
{
    internal static class NamespaceMarker
    {
    }
}

namespace Dalsalix.Ecap.Entities.PrimaryEntities.PlatformAuthService
{
    internal static class NamespaceMarker
    {
    }
}

namespace Dalsalix.Ecap.Entities.PrimaryEntities.Product
{
    internal static class NamespaceMarker
    {
    }
}

namespace Dalsalix.Ecap.Entities.PrimaryEntities.Redis
{
    internal static class NamespaceMarker
    {
    }
}

namespace Dalsalix.Ecap.Entities.PrimaryEntities.User
{
    internal static class NamespaceMarker
    {
    }
}

namespace Dalsalix.Ecap.Framework.Applications.MicroserviceHosting.GraphQL.ErrorHandling
{
    internal static class NamespaceMarker
    {
    }
}

namespace Dalsalix.Ecap.GraphQL.Engine
{
    internal static class NamespaceMarker
    {
    }
}

namespace Dalsalix.Ecap.GraphQL.Entity.Entities
{
    internal static class NamespaceMarker
    {
    }
}

namespace Dalsalix.Ecap.GraphQL.Entity.Services.Abstractions
{
    internal static class NamespaceMarker
    {
    }
}

namespace Dalsalix.Ecap.GraphQL.Entity.Settings
{
    internal static class NamespaceMarker
    {
    }
}

namespace Dalsalix.Ecap.GraphQL.TagValidator.NullablePrimitiveValidatorExtension
{
    internal static class NamespaceMarker
    {
    }
}

namespace Dalsalix.Ecap.GraphQL.TagValidator.PrimitiveValidatorExtension
{
    internal static class NamespaceMarker
    {
    }
}

namespace Dalsalix.Ecap.Infrastructure.Extensions
{
    internal static class NamespaceMarker
    {
    }
}

namespace Dalsalix.Ecap.Infrastructure.Models.Gateway
{
    internal static class NamespaceMarker
    {
    }
}

namespace Dalsalix.Ecap.Infrastructure.Models.QueryBuilder
{
    internal static class NamespaceMarker
    {
    }
}
