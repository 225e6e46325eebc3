// Stand-in for the platform namespace Selise.Ecap.Infrastructure: the signed-in user's context and its provider
// (Ecap.Platform.SeliseGraphQLSecurityContextProvider; the SG validators name it Selise.Ecap.Infrastructure.ISecurityContextProvider),
// and family S's logger contract (written to the console by Ecap.Platform.ConsoleLogger).
using System.Collections.Generic;

namespace Selise.Ecap.Infrastructure
{
    public class SecurityContext
    {
        public string UserId { get; set; }

        public List<string> Roles { get; set; }
    }

    public interface ISecurityContextProvider
    {
        SecurityContext GetSecurityContext();
    }

    public interface ISimpleLogger
    {
    }
}

namespace Ecap.Platform
{
    public partial class ConsoleLogger : Selise.Ecap.Infrastructure.ISimpleLogger
    {
    }
}
