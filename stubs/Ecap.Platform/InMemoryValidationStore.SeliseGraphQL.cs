// The in-memory store's part for the Selise GraphQL repository contract (Selise.Ecap.GraphQL.TagValidator.IValidationRepository):
// the generic GetFullItemById; IsConnectionExists is the store's own.
namespace Ecap.Platform
{
    public partial class InMemoryValidationStore : Selise.Ecap.GraphQL.TagValidator.IValidationRepository
    {
        public T GetFullItemById<T>(string itemId, string entityName)
        {
            return (T)GetFullItemById(itemId, entityName, typeof(T));
        }
    }
}
