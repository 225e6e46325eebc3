// Stand-in for the platform's security-context provider of the Zalvalor families (Dalsalix.Zalvalor.Infrastructure.
// ISecurityContextProvider): gives the context of the signed-in user the host was started with (--user).
using Dalsalix.Zalvalor.Infrastructure;

namespace Ecap.Platform
{
    public class ZalvalorSecurityContextProvider : ISecurityContextProvider
    {
        private readonly SecurityContext context;

        public ZalvalorSecurityContextProvider(string userId)
        {
            context = new SecurityContext { UserId = userId };
        }

        public SecurityContext GetSecurityContext()
        {
            return context;
        }
    }
}
