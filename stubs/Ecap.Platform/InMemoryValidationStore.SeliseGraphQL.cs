// The in-memory store's part for family SG: joins its repository contract; the calls it shares with family D are
// answered by the same public methods (InMemoryValidationStore.cs).
namespace Ecap.Platform
{
    public partial class InMemoryValidationStore : Selise.Ecap.GraphQL.TagValidator.IValidationRepository
    {
    }
}
