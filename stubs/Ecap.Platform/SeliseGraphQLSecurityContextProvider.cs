// Stand-in for the platform's provider of the signed-in user's context (family SG): the host builds it with --user.
using System.Collections.Generic;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;

namespace Ecap.Platform
{
    public class SeliseGraphQLSecurityContextProvider : ISecurityContextProvider
    {
        private readonly string userId;

        public SeliseGraphQLSecurityContextProvider(string userId)
        {
            this.userId = userId;
        }

        public SecurityContext GetSecurityContext()
        {
            return new SecurityContext { UserId = userId, Roles = new List<string>() };
        }
    }
}
