// Stand-in for the platform namespace Dalsalix.Ecap.Infrastructure: the signed-in user's context (and its provider) and the
// validation repository contract (answered here by Ecap.Platform.InMemoryValidationStore).
using System;
using System.Linq;
using System.Linq.Expressions;

namespace Dalsalix.Ecap.Infrastructure
{
    public class SecurityContext
    {
        public string UserId { get; set; }

        public string[] Roles { get; set; }
    }

    public interface ISecurityContextProvider
    {
        SecurityContext GetSecurityContext();
    }

    public interface IValidationRepository
    {
        object GetFullItemById(string itemId, string schemaName, Type entityType);

        bool IsConnectionExists(string parentEntityName, string parentEntityId, string childEntityName, string childEntityId);

        bool IsConnectionWithTagsExists(string parentEntityName, string parentEntityId, string childEntityName, string childEntityId, string[] tags);

        object GetParent(string childEntityName, string childEntityId, string parentEntityName, string[] tags, Type type);

        bool HasAParent(string childEntityName, string childEntityId, string parentEntityName, string[] tags);

        bool HasAChild(string parentEntityName, string parentEntityId, string childEntityName, string[] tags);

        IQueryable<T> GetItems<T>(Expression<Func<T, bool>> dataFilters);

        object GetFullItemByPropertyName(string propertyValue, string schemaName, Type entityType, string propertyName);
    }
}
