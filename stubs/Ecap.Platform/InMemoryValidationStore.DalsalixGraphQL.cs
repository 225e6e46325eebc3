// The in-memory store joined to the repository contracts of framework family DG (Dalsalix.Ecap.GraphQL.TagValidator):
// its IRepository and IValidationRepository, with the calls of these and of family D's IValidationRepository that the
// store's main part does not answer.
using System;
using System.Linq;
using System.Linq.Expressions;
using Newtonsoft.Json.Linq;

namespace Ecap.Platform
{
    public partial class InMemoryValidationStore : Dalsalix.Ecap.GraphQL.TagValidator.IRepository, Dalsalix.Ecap.GraphQL.TagValidator.IValidationRepository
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
