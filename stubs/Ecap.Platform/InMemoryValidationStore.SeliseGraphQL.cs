// The in-memory store's part for family SG: joins its repository contract; the calls it shares with family D are
// answered by the same public methods (InMemoryValidationStore.cs); the generic GetFullItemById is its own.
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
