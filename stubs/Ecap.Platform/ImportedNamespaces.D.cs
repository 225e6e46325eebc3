// Stand-in for platform namespaces that family D validators (Dalsalix.Ecap.TagValidator) import but take no member from:
// each holds only an internal marker type, so that their using directives resolve.
namespace Dalsalix.Ecap.SDK.RequestResponse
{
    internal static class NamespaceMarker
    {
    }
}

namespace SimpleLogger.Contracts
{
    internal static class NamespaceMarker
    {
    }
}

namespace Dalsalix.Ecap.Entity.BuiltInEntity
{
    internal static class NamespaceMarker
    {
    }
}

namespace Dalsalix.Ecap.Entity.MetaData
{
    internal static class NamespaceMarker
    {
    }
}

namespace Dalsalix.Ecap.Framework.SLSE
{
    internal static class NamespaceMarker
    {
    }
}

namespace Dalsalix.Ecap.Infrastructure.Core.StringOperations
{
    internal static class NamespaceMarker
    {
    }
}

namespace Dalsalix.AppSuite.DataDefination.Core.AggregateRoots.SLSN
{
    internal static class NamespaceMarker
    {
    }
}

namespace Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.WF
{
    internal static class NamespaceMarker
    {
    }
}

namespace Dalsalix.Ecap.Contracts.ORM.Repositories
{
    internal static class NamespaceMarker
    {
    }
}

namespace Dalsalix.Ecap.Contracts.Services.SiteSetting
{
    internal static class NamespaceMarker
    {
    }
}

namespace Dalsalix.Ecap.Framework.Domain.ValueObjects
{
    internal static class NamespaceMarker
    {
    }
}

namespace Dalsalix.Ecap.Infrastructure.Exceptions
{
    internal static class NamespaceMarker
    {
    }
}

namespace Dalsalix.Ecap.Entity.MetaDataStructures
{
    internal static class NamespaceMarker
    {
    }
}

namespace Dalsalix.Ecap.Entity.FormsAndPatterns
{
    internal static class NamespaceMarker
    {
    }
}

namespace Dalsalix.Ecap.Entity.SerializableClasses
{
    internal static class NamespaceMarker
    {
    }
}

namespace Dalsalix.Ecap.Framework.FluentValidatorLib
{
    internal static class NamespaceMarker
    {
    }
}

namespace Dalsalix.Ecap.Framework.Static
{
    internal static class NamespaceMarker
    {
    }
}

namespace Dalsalix.Ecap.TagValidator.Infrastructure
{
    internal static class NamespaceMarker
    {
    }
}
