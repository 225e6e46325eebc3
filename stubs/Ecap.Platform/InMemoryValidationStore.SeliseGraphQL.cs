// The in-memory store's part for family SG: joins its repository contract; the calls it shares with family D are
// answered by the same public methods (InMemoryValidationStore.cs).
using System;
using System.Linq;
using System.Linq.Expressions;

namespace Ecap.Platform
{
    public partial class InMemoryValidationStore : Selise.Ecap.GraphQL.TagValidator.IValidationRepository, Selise.Ecap.Infrastructure.IRepository
    {
        public object GetItemById(string itemId, string entityName)
        {
            return GetFullItemById(itemId, entityName, typeof(Selise.Ecap.GraphQL.Entity.EntityBase));
        }

        public object GetFullItemByPropertyName(string propertyValue, string schemaName, Type entityType, string propertyName)
        {
            return Items(schemaName).FirstOrDefault(item => (string)item[propertyName] == propertyValue)?.ToObject(entityType);
        }

        public T GetItem<T>(Expression<Func<T, bool>> dataFilters)
        {
            return GetItems(dataFilters).FirstOrDefault();
        }
    }
}
