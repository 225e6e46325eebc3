using Dalsalix.Zalvalor.GraphQL.Entity;

namespace TagValidators
{
    // The missing part of FileOfSLPCWorkflow: the parent check its rules call (parent SLPCWorkflow, child File).
    public partial class FileOfSLPCWorkflow
    {
        private bool SLPCWorkflowExist(EntityBase arg1)
        {
            Connection conn = arg1 as Connection;
            return (Dalsalix.Zalvalor.Entities.PrimaryEntities.SLPC.SLPCWorkflow)validationRepository.GetFullItemById(conn.ParentEntityID, "SLPCWorkflow", typeof(Dalsalix.Zalvalor.Entities.PrimaryEntities.SLPC.SLPCWorkflow)) is not null;
        }
    }
}
