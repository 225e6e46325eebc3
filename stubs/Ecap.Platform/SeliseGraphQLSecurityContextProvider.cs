// Stand-in for the platform's provider of the signed-in user's context (family SG): the host builds it with --user and the
// store, which holds the user's roles.
using System.Collections.Generic;
using Selise.Ecap.Infrastructure;

namespace Ecap.Platform
{
    public class SeliseGraphQLSecurityContextProvider : ISecurityContextProvider
    {
        private readonly string userId;

        private readonly InMemoryValidationStore store;

        public SeliseGraphQLSecurityContextProvider(string userId, InMemoryValidationStore store)
        {
            this.userId = userId;
            this.store = store;
        }

        public SecurityContext GetSecurityContext()
        {
            return new SecurityContext { UserId = userId, Roles = new List<string>(store.UserRoles(userId)) };
        }
    }
}
