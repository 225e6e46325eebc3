// Stand-in for platform namespaces of other families that batch-8 files import but take no member from: each holds
// only an internal marker type (named apart from the family's own markers, so that the two merge), so that their
// using directives resolve.
namespace Dalsalix.Ecap.GraphQL.Entity
{
    internal static class Batch8NamespaceMarker
    {
    }
}
