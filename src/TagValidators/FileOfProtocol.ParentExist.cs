/*
 * Checks that a connection's parent Protocol can be loaded from the repository.
 */
using Dalsalix.Ecap.Entities.PrimaryEntities.GalriDor;
using Dalsalix.Ecap.GraphQL.Entity;

namespace TagValidators;
public partial class FileOfProtocol
{
    private bool ParentExist(EntityBase arg1)
    {
        // If arg1 is not a Connection, connection is null and reading ParentEntityID throws.
        Connection connection = arg1 as Connection;
        Protocol protocol = validationRepository.GetFullItemById(connection.ParentEntityID, nameof(Protocol), typeof(Protocol)) as Protocol;
        return protocol is not null;
    }
}
