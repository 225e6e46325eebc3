// Stand-in for the platform's provider of the signed-in user's context (Selise.Ecap.Infrastructure.ISecurityContextProvider):
// the user the host was started with (--user) and that user's roles as the store holds them.
using Selise.Ecap.Infrastructure;

namespace Ecap.Platform
{
    public class SeliseSecurityContextProvider : ISecurityContextProvider
    {
        private readonly SecurityContext context;

        public SeliseSecurityContextProvider(string userId, InMemoryValidationStore store)
        {
            context = new SecurityContext { UserId = userId, Roles = store.UserRoles(userId) };
        }

        public SecurityContext GetSecurityContext()
        {
            return context;
        }
    }
}
