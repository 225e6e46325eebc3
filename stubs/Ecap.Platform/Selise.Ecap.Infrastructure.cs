// Stand-in for the platform namespace Selise.Ecap.Infrastructure: the signed-in user's context and its provider
// (given here by Ecap.Platform.SeliseSecurityContextProvider).
namespace Selise.Ecap.Infrastructure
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
}
