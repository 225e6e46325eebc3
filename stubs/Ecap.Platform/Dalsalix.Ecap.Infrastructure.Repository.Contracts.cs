// Stand-in for the platform namespace Dalsalix.Ecap.Infrastructure.Repository.Contracts: the MongoDB repository
// contract (answered here by Ecap.Platform.InMemoryValidationStore).
using System;
using System.Linq;
using System.Linq.Expressions;

namespace Dalsalix.Ecap.Infrastructure.Repository.Contracts
{
    public interface IRepository
    {
        IQueryable<T> GetItems<T>(Expression<Func<T, bool>> dataFilters);
    }
}
