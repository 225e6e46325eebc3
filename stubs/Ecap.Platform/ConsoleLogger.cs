// Stand-in for the platform's logger, handed to each validator that asks for one; each family's logger contract is joined
// to it in the stub file of that contract's namespace.
using Dalsalix.Ecap.Infrastructure;

namespace Ecap.Platform
{
    public partial class ConsoleLogger : ISimpleLogger
    {
    }
}
