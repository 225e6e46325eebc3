/*
 * Checks that a connection's parent Event can be loaded from the repository.
 */
using Dalsalix.Ecap.Entities.PrimaryEntities.GalriDor;
using Dalsalix.Ecap.GraphQL.Entity;

namespace TagValidators;
public partial class FileOfEvent
{
    private bool ParentExist(EntityBase arg1)
    {
        Connection connection = arg1 as Connection;
        // With as, a result of another type counts as missing.
        Event evt = validationRepository.GetFullItemById(connection.ParentEntityID, nameof(Event), typeof(Event)) as Event;
        return evt is not null;
    }
}
