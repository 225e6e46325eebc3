// Stand-in for the platform namespace Dalsalix.Ecap.Infrastructure: the signed-in user's context (and its provider) and the
// logger contract (written to the console by Ecap.Platform.ConsoleLogger).
using System;

namespace Dalsalix.Ecap.Infrastructure
{
    public class SecurityContext
    {
        public string UserId { get; set; }

        public string[] Roles { get; set; }
    }

    public interface ISecurityContextProvider
    {
        SecurityContext GetSecurityContext();
    }

    public interface ISimpleLogger
    {
        void LogError(string message, Exception exception);
    }
}

namespace Ecap.Platform
{
    public partial class ConsoleLogger
    {
        void Dalsalix.Ecap.Infrastructure.ISimpleLogger.LogError(string message, Exception exception)
        {
            Console.Error.WriteLine($"error: {message}");
        }
    }
}
