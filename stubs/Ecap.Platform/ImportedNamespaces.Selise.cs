// Stand-in for Selise.* platform namespaces (framework family S) that the built validators import but take no member from:
// each holds only an internal marker type, so that their using directives resolve.
namespace Selise.Ecap.Framework
{
    internal static class NamespaceMarker
    {
    }
}
