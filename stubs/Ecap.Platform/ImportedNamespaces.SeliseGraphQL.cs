// Stand-in for platform namespaces that the built validators of family SG import but take no member from: each holds
// only an internal marker type, so that their using directives resolve.
namespace Selise.Ecap.Entities.PrimaryEntities.SAA
{
    internal static class NamespaceMarker
    {
    }
}
