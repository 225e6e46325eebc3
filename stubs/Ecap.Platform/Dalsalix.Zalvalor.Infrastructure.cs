// Stand-in for the platform namespace Dalsalix.Zalvalor.Infrastructure (families Z and ZG): the signed-in user's context
// and its provider, the validation repository contract (answered here by Ecap.Platform.InMemoryValidationStore) and the
// logger contract (joined to Ecap.Platform.ConsoleLogger below).
using System;
using System.Linq;
using System.Linq.Expressions;

namespace Dalsalix.Zalvalor.Infrastructure
{
    public class SecurityContext
    {
        public string UserId { get; set; }
    }

    public interface ISecurityContextProvider
    {
        SecurityContext GetSecurityContext();
    }

    public interface IValidationRepository
    {
        object GetFullItemById(string itemId, string entityName, Type type);

        bool IsConnectionExists(string parentEntityName, string parentEntityId, string childEntityName, string childEntityId);

        IQueryable<T> GetItems<T>(Expression<Func<T, bool>> dataFilters);
    }

    public interface ISimpleLogger
    {
    }
}

namespace Ecap.Platform
{
    public partial class ConsoleLogger : Dalsalix.Zalvalor.Infrastructure.ISimpleLogger
    {
    }
}
