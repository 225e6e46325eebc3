// Stand-in for the platform namespace Selise.Ecap.SimpleLogger.Contracts (framework family S): the logger contract
// (written to the console by Ecap.Platform.ConsoleLogger).
namespace Selise.Ecap.SimpleLogger.Contracts
{
    public interface ISimpleLogger
    {
    }
}

namespace Ecap.Platform
{
    public partial class ConsoleLogger : Selise.Ecap.SimpleLogger.Contracts.ISimpleLogger
    {
    }
}
