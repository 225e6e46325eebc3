// The in-memory store's part for framework family S: joins Selise.Ecap.TagValidator.IValidationRepository, whose
// calls (GetFullItemById, IsConnectionExists, IsConnectionWithTagsExists, HasAParent) the public methods of the
// store's main part already answer.
namespace Ecap.Platform
{
    public partial class InMemoryValidationStore : Selise.Ecap.TagValidator.IValidationRepository
    {
    }
}
