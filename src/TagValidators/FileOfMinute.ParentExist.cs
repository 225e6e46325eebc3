/*
 * Checks that a connection's parent Minute can be loaded from the repository.
 */
using Dalsalix.Ecap.Entities.PrimaryEntities.GalriDor;
using Dalsalix.Ecap.GraphQL.Entity;

namespace TagValidators;
public partial class FileOfMinute
{
    private bool ParentExist(EntityBase arg1)
    {
        Connection connection = arg1 as Connection;
        // nameof(Minute) passes the type name, and as turns a mismatched result into null.
        Minute minute = validationRepository.GetFullItemById(connection.ParentEntityID, nameof(Minute), typeof(Minute)) as Minute;
        return minute is not null;
    }
}
