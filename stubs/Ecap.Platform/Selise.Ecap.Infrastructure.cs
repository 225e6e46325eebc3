// Stand-in for the platform namespace Selise.Ecap.Infrastructure: the signed-in user's context and its provider
// (Ecap.Platform.SeliseGraphQLSecurityContextProvider; the SG validators name it Selise.Ecap.Infrastructure.ISecurityContextProvider).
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
}
