// The in-memory store's part for family SG: joins its repository contracts; the calls it shares with families D and DG
// are answered by the same public methods (InMemoryValidationStore.cs, InMemoryValidationStore.DalsalixGraphQL.cs);
// the generic GetFullItemById and GetItemById are its own.
namespace Ecap.Platform
{
    public partial class InMemoryValidationStore : Selise.Ecap.GraphQL.TagValidator.IValidationRepository, Selise.Ecap.Infrastructure.IRepository
    {
        public T GetFullItemById<T>(string itemId, string entityName)
        {
            return (T)GetFullItemById(itemId, entityName, typeof(T));
        }

        public object GetItemById(string itemId, string entityName)
        {
            return GetFullItemById(itemId, entityName, typeof(Selise.Ecap.GraphQL.Entity.EntityBase));
        }
    }
}
