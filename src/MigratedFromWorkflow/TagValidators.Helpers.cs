// The workflow-form validators of this folder import TagValidators.Helpers, a namespace of the library's own that no
// file of it declares; the helpers they call (JsonHelpers, ValidatorHelpers) stand in TagValidators.MigratedFromWorkflow.
namespace TagValidators.Helpers
{
    internal static class NamespaceMarker
    {
    }
}
