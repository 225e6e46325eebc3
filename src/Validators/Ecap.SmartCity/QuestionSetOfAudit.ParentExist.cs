/*
 * Checks that a connection's parent ID resolves to an Audit in the repository.
 */
using Dalsalix.Ecap.Entities.PrimaryEntities.SmartCity;
using Dalsalix.Ecap.GraphQL.Entity;

namespace TagValidators
{
    public partial class QuestionSetOfAudit
    {
        private bool ParentExist(EntityBase arg1)
        {
            var item = arg1 as Connection;
            // There is no cast here, so any non-null result passes, whatever its runtime type.
            var parentObj = validationRepository.GetFullItemById(item.ParentEntityID, "Audit", typeof(Audit));
            return parentObj != null;
        }
    }
}
