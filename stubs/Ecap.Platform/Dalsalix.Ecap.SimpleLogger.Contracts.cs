// Stand-in for the platform namespace Dalsalix.Ecap.SimpleLogger.Contracts: the logger contract
// (written to the console by Ecap.Platform.ConsoleLogger).
namespace Dalsalix.Ecap.SimpleLogger.Contracts
{
    public interface ISimpleLogger
    {
    }
}
