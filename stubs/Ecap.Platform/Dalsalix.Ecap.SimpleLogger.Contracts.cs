// Stand-in for the platform namespace Dalsalix.Ecap.SimpleLogger.Contracts: the logger contract
// (written to the console by Ecap.Platform.ConsoleLogger).
using System;

namespace Dalsalix.Ecap.SimpleLogger.Contracts
{
    public interface ISimpleLogger
    {
        void LogError(string message, Exception exception);
    }
}

namespace Ecap.Platform
{
    public partial class ConsoleLogger
    {
        void Dalsalix.Ecap.SimpleLogger.Contracts.ISimpleLogger.LogError(string message, Exception exception)
        {
            Console.Error.WriteLine($"error: {message}");
        }
    }
}
