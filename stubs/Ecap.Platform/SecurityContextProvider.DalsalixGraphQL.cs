// Stand-in for the platform's provider of the signed-in user's context (Dalsalix.Ecap.Infrastructure.ISecurityContextProvider,
// taken by the validators of framework family DG): the host builds it with the --user value.
using Dalsalix.Ecap.Infrastructure;

namespace Ecap.Platform
{
    public class DalsalixGraphQLSecurityContextProvider : ISecurityContextProvider
    {
        private readonly string userId;

        public DalsalixGraphQLSecurityContextProvider(string userId)
        {
            this.userId = userId;
        }

        // The host knows the user only, not the user's roles.
        public SecurityContext GetSecurityContext()
        {
            return new SecurityContext { UserId = userId, Roles = new string[0] };
        }
    }
}
