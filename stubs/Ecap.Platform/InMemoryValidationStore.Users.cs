// The in-memory store's part for the signed-in user: the roles of a user as its "User" item holds them
// (none for a user that is not stored), for the security-context providers that hand roles to validators.
using System.Linq;

namespace Ecap.Platform
{
    public partial class InMemoryValidationStore
    {
        public string[] UserRoles(string userId)
        {
            return Items("User").FirstOrDefault(item => (string)item["ItemId"] == userId)?["Roles"]?.ToObject<string[]>() ?? new string[0];
        }
    }
}
