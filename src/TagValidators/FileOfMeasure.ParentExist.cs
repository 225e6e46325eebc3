/*
 * Checks that a connection's parent Measure can be loaded from the repository.
 */
using Dalsalix.Ecap.Entities.PrimaryEntities.GalriDor;
using Dalsalix.Ecap.GraphQL.Entity;

namespace TagValidators;
public partial class FileOfMeasure
{
    private bool ParentExist(EntityBase arg1)
    {
        Connection connection = arg1 as Connection;
        // Through as, a null or differently typed result gives false.
        Measure measure = validationRepository.GetFullItemById(connection.ParentEntityID, nameof(Measure), typeof(Measure)) as Measure;
        return measure is not null;
    }
}
