// Stand-in for the platform namespace Selise.Ecap.Infrastructure: the signed-in user's context.
using System.Collections.Generic;

namespace Selise.Ecap.Infrastructure
{
    public class SecurityContext
    {
        public string UserId { get; set; }

        public List<string> Roles { get; set; }
    }
}
