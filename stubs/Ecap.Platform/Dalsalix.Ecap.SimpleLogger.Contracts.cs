// Stand-in for the platform namespace Dalsalix.Ecap.SimpleLogger.Contracts, which the built validators import but take no
// member from (their logger contract is Dalsalix.Ecap.Infrastructure.ISimpleLogger): an internal marker type only.
namespace Dalsalix.Ecap.SimpleLogger.Contracts
{
    internal static class NamespaceMarker
    {
    }
}
