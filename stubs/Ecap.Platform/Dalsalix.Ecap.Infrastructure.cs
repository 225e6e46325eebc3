// Stand-in for the platform namespace Dalsalix.Ecap.Infrastructure: the signed-in user's context and the
// validation repository contract (answered here by Ecap.Platform.InMemoryValidationStore).
using System;

namespace Dalsalix.Ecap.Infrastructure
{
    public class SecurityContext
    {
        public string UserId { get; set; }
    }

    public interface IValidationRepository
    {
        object GetFullItemById(string itemId, string entityName, Type type);

        bool IsConnectionExists(string parentEntityName, string parentEntityId, string childEntityName, string childEntityId);

        bool IsConnectionWithTagsExists(string parentEntityName, string parentEntityId, string childEntityName, string childEntityId, string[] tags);

        object GetParent(string childEntityName, string childEntityId, string parentEntityName, string[] tags, Type type);

        bool HasAParent(string childEntityName, string childEntityId, string parentEntityName, string[] tags);

        bool HasAChild(string parentEntityName, string parentEntityId, string childEntityName, string[] tags);

        object GetFullItemByPropertyName(string propertyValue, string schemaName, Type entityType, string propertyName);
    }
}
