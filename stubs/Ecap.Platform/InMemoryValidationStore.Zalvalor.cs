// The in-memory store's part for the Zalvalor families' repository contract: GetFullItemById, IsConnectionExists and
// GetItems<T> are answered by the store's own public methods of the same signatures.
namespace Ecap.Platform
{
    public partial class InMemoryValidationStore : Dalsalix.Zalvalor.Infrastructure.IValidationRepository
    {
    }
}
