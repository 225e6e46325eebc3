// Stand-in for the platform namespace Selise.Ecap.Infrastructure: the signed-in user's context and its provider
// (Ecap.Platform.SeliseGraphQLSecurityContextProvider; the SG validators name it
// Selise.Ecap.Infrastructure.ISecurityContextProvider), the repository contract (answered here by
// Ecap.Platform.InMemoryValidationStore) and family S's logger contract (written to the console by Ecap.Platform.ConsoleLogger).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace Selise.Ecap.Infrastructure
{
    public class SecurityContext
    {
        public string UserId { get; set; }

        public List<string> Roles { get; set; }
    }

    public interface ISecurityContextProvider
    {
        SecurityContext GetSecurityContext();
    }

    public interface IRepository
    {
        T GetItem<T>(Expression<Func<T, bool>> dataFilters);

        IQueryable<T> GetItems<T>(Expression<Func<T, bool>> dataFilters);
    }

    public interface ISimpleLogger
    {
    }
}

namespace Ecap.Platform
{
    public partial class ConsoleLogger : Selise.Ecap.Infrastructure.ISimpleLogger
    {
    }
}
