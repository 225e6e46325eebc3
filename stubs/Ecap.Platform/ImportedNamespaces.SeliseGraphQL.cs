// Stand-in for platform namespaces that the built validators of family SG import but take no member from: each holds
// only an internal marker type, so that their using directives resolve.
namespace Selise.AppSuite.DataDefination.Core.Constants
{
    internal static class NamespaceMarker
    {
    }
}

namespace Selise.AppSuite.DataDefination.Core.Helpers
{
    internal static class NamespaceMarker
    {
    }
}

namespace Selise.Ecap.Entities.JobPortal
{
    internal static class NamespaceMarker
    {
    }
}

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

namespace Selise.Ecap.Entities.PrimaryEntities.BAS
{
    internal static class NamespaceMarker
    {
    }
}

namespace Selise.Ecap.Entities.PrimaryEntities.DMS
{
    internal static class NamespaceMarker
    {
    }
}

namespace Selise.Ecap.Entities.PrimaryEntities.GeoLocation
{
    internal static class NamespaceMarker
    {
    }
}

namespace Selise.Ecap.Entities.PrimaryEntities.JobPortal.Common
{
    internal static class NamespaceMarker
    {
    }
}

namespace Selise.Ecap.Entities.PrimaryEntities.JobPortal.project_management
{
    internal static class NamespaceMarker
    {
    }
}

namespace Selise.Ecap.Entities.PrimaryEntities.PACT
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

namespace Selise.Ecap.Entities.PrimaryEntities.QA
{
    internal static class NamespaceMarker
    {
    }
}

namespace Selise.Ecap.Entities.PrimaryEntities.SCM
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

namespace Selise.Ecap.Entities.PrimaryEntities.SmartCity.QA.Cdp
{
    internal static class NamespaceMarker
    {
    }
}

namespace Selise.Ecap.Entities.PrimaryEntities.SmartCity.QC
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

namespace Selise.Ecap.Entities.PrimaryEntities.Users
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

namespace Selise.Ecap.Entities.SystemEntities.ContentHistoryReport
{
    internal static class NamespaceMarker
    {
    }
}

namespace Selise.Ecap.Entities.SystemEntities.ContentPermission
{
    internal static class NamespaceMarker
    {
    }
}

namespace Selise.Ecap.Entities.SystemEntities.ContentReport
{
    internal static class NamespaceMarker
    {
    }
}

namespace Selise.Ecap.Framework.ApplicationHelpers
{
    internal static class NamespaceMarker
    {
    }
}

namespace Selise.Ecap.Framework.Applications.MongoDB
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

namespace Selise.Ecap.SC.Hr.ToolKit.Models
{
    internal static class NamespaceMarker
    {
    }
}

namespace Selise.Ecap.SC.PPM.ToolKit.Constants.Common
{
    internal static class NamespaceMarker
    {
    }
}

namespace Selise.Ecap.SC.PPM.ToolKit.Constants.Enums
{
    internal static class NamespaceMarker
    {
    }
}

namespace Selise.Ecap.Utilities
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
