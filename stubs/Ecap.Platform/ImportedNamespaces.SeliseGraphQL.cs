// Stand-in for platform namespaces that the built validators of family SG import but take no member from: each holds
// only an internal marker type, so that their using directives resolve.
namespace Selise.Ecap.Entities.PrimaryEntities.ALFRED.Security
{
    internal static class NamespaceMarker
    {
    }
}

namespace Selise.Ecap.Entities.PrimaryEntities.Arc.ArcCommon
{
    internal static class NamespaceMarker
    {
    }
}

namespace Selise.Ecap.Entities.PrimaryEntities.PlatformDocumentService
{
    internal static class NamespaceMarker
    {
    }
}

namespace Selise.Ecap.Entities.PrimaryEntities.PortalEachicsM
{
    internal static class NamespaceMarker
    {
    }
}

namespace Selise.Ecap.Entities.PrimaryEntities.PositionPartner
{
    internal static class NamespaceMarker
    {
    }
}

namespace Selise.Ecap.Entities.PrimaryEntities.SCORM
{
    internal static class NamespaceMarker
    {
    }
}

namespace Selise.Ecap.Entities.PrimaryEntities.SalesPartner
{
    internal static class NamespaceMarker
    {
    }
}

namespace Selise.Ecap.Entities.PrimaryEntities.UltimateCampaign
{
    internal static class NamespaceMarker
    {
    }
}

namespace Selise.Ecap.Entities.PrimaryEntities.WPS
{
    internal static class NamespaceMarker
    {
    }
}

namespace Selise.Ecap.Framework.Services.Services.TagValidator
{
    internal static class NamespaceMarker
    {
    }
}

namespace SeliseBlocks.Genesis.Framework
{
    internal static class NamespaceMarker
    {
    }
}

namespace SeliseBlocks.Genesis.Framework.Utilities
{
    internal static class NamespaceMarker
    {
    }
}
