// The in-memory store joined to the repository contracts of framework family DG (Dalsalix.Ecap.GraphQL.TagValidator):
// its IRepository, and the calls its validators make on Dalsalix.Ecap.Infrastructure.IValidationRepository.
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
