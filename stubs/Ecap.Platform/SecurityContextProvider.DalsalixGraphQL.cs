// Stand-in for the platform's provider of the signed-in user's context (Dalsalix.Ecap.Infrastructure.ISecurityContextProvider,
// taken by the validators of framework family DG): the host builds it with --user and the store, which holds the user's roles.
using Dalsalix.Ecap.Infrastructure;

namespace Ecap.Platform
{
    public class DalsalixGraphQLSecurityContextProvider : ISecurityContextProvider
    {
        private readonly string userId;

        private readonly InMemoryValidationStore store;

        public DalsalixGraphQLSecurityContextProvider(string userId, InMemoryValidationStore store)
        {
            this.userId = userId;
            this.store = store;
        }

        public SecurityContext GetSecurityContext()
        {
            return new SecurityContext { UserId = userId, Roles = store.UserRoles(userId) };
        }
    }
}
