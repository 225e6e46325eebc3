// The in-memory store joined to the repository contracts of framework family DG (Dalsalix.Ecap.GraphQL.TagValidator):
// its IRepository, and the calls of Dalsalix.Ecap.Infrastructure.IValidationRepository (families D and DG) that the
// store's main part does not answer.
using System;
using System.Linq;
using System.Linq.Expressions;
using Newtonsoft.Json.Linq;

namespace Ecap.Platform
{
    public partial class InMemoryValidationStore : Dalsalix.Ecap.GraphQL.TagValidator.IRepository
    {
        public T GetItem<T>(Expression<Func<T, bool>> dataFilters)
        {
            return GetItems(dataFilters).FirstOrDefault();
        }

        public object GetFullItemByPropertyName(string propertyValue, string schemaName, Type entityType, string propertyName)
        {
            return Items(schemaName).FirstOrDefault(item => (item[propertyName] as JValue)?.Value?.ToString() == propertyValue)?.ToObject(entityType);
        }
    }
}
