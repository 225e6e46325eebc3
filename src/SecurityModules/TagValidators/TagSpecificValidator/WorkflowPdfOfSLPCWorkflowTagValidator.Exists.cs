using Selise.Ecap.GraphQL.Entity;

namespace TagValidators;

// The part of WorkflowPdfOfSLPCWorkflowTagValidator that was missing: its parent (an SLPCWorkflow) is in the store.
public partial class WorkflowPdfOfSLPCWorkflowTagValidator
{
    private bool SLPCWorkflowExist(EntityBase arg1)
    {
        Connection connection = arg1 as Connection;
        var r = (Selise.Ecap.Entities.PrimaryEntities.SLPC.SLPCWorkflow)this.validationRepository.GetFullItemById(connection.ParentEntityID, "SLPCWorkflow", typeof(Selise.Ecap.Entities.PrimaryEntities.SLPC.SLPCWorkflow));
        return r != null;
    }
}
