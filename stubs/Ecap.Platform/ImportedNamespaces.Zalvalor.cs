// Stand-in for platform namespaces that the Zalvalor-family validators import but take no member from: each holds only an
// internal marker type, so that their using directives resolve.
namespace Dalsalix.AppSuite.DataDefination.Core.Constants.GermanRailway
{
    internal static class NamespaceMarker
    {
    }
}

namespace Dalsalix.AppSuite.DataDefination.Core.Constants.Scert
{
    internal static class NamespaceMarker
    {
    }
}

namespace Dalsalix.AppSuite.DataDefination.Core.Constants.SmartCity
{
    internal static class NamespaceMarker
    {
    }
}

namespace Dalsalix.AppSuite.DataDefination.Core.SecondaryEntities.SmartCity
{
    internal static class NamespaceMarker
    {
    }
}

namespace Dalsalix.Zalvalor.Entity.Constants
{
    internal static class NamespaceMarker
    {
    }
}

namespace Dalsalix.Zalvalor.Framework
{
    internal static class NamespaceMarker
    {
    }
}

namespace Dalsalix.Zalvalor.Infrastructure.Repository.Contracts
{
    internal static class NamespaceMarker
    {
    }
}
