// Stand-in for the platform namespace Selise.Ecap.Infrastructure (framework family S): the signed-in user's context
// and the validation repository contract (answered here by Ecap.Platform.InMemoryValidationStore).
using System;

namespace Selise.Ecap.Infrastructure
{
    public class SecurityContext
    {
        public string UserId { get; set; }
    }

    public interface IValidationRepository
    {
        object GetFullItemById(string id, string className, Type prototype);

        bool IsConnectionExists(string parentTypeName, string parentId, string childTypeName, string childId);

        bool IsConnectionWithTagsExists(string parentEntityName, string parentEntityId, string childEntityName, string childEntityId, params string[] tags);

        bool HasAParent(string childEntityName, string childEntityId, string parentEntityName, string[] tags);
    }
}
