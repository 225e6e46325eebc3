// Stand-in for the platform's logger, handed to each validator that asks for one.
using Dalsalix.Ecap.SimpleLogger.Contracts;

namespace Ecap.Platform
{
    public class ConsoleLogger : ISimpleLogger
    {
    }
}
