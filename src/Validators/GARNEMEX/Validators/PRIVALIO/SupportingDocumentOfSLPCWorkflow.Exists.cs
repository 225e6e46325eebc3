using Selise.Ecap.Entities.PrimaryEntities.SLPC;
using Selise.Ecap.Entities.Workflow;
using Selise.Ecap.GraphQL.Entity;

namespace TagValidators
{
    // The part of SupportingDocumentOfSLPCWorkflow that was missing: its child (a SupportingDocument) and its parent
    // (an SLPCWorkflow) are in the store.
    public partial class SupportingDocumentOfSLPCWorkflow
    {
        private bool ChildEntityExist(EntityBase arg1)
        {
            Connection model = arg1 as Connection;
            return (SupportingDocument)validationRepository.GetFullItemById(model.ChildEntityID, "SupportingDocument", typeof(SupportingDocument)) != null;
        }

        private bool ParentEntityExist(EntityBase arg1)
        {
            Connection model = arg1 as Connection;
            return (SLPCWorkflow)validationRepository.GetFullItemById(model.ParentEntityID, "SLPCWorkflow", typeof(SLPCWorkflow)) != null;
        }
    }
}
