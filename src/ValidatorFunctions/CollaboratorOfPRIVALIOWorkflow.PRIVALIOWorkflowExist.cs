/*
 * Checks that the connection's child ID resolves to a PRIVALIOWorkflow in the repository.
 */
using Dalsalix.Ecap.Entities.PrimaryEntities.PRIVALIO;
using Dalsalix.Ecap.GraphQL.Entity;

namespace TagValidators
{
    public partial class CollaboratorOfPRIVALIOWorkflow
    {
        bool PRIVALIOWorkflowExist(EntityBase arg1)
        {
            var model = arg1 as Connection;
            // The type pattern is false for null and for any other type.
            return validationRepository.GetFullItemById(model.ChildEntityID, "PRIVALIOWorkflow", typeof(PRIVALIOWorkflow)) is PRIVALIOWorkflow workflow;
        }
    }
}
