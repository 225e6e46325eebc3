using Dalsalix.Zalvalor.GraphQL.Entity;

namespace TagValidators
{
    // The missing part of FileOfSupportingDocumentConfigTagValidator: the parent check its rules call
    // (parent SupportingDocumentConfig, child File).
    public partial class FileOfSupportingDocumentConfigTagValidator
    {
        private bool SupportingDocumentConfigExist(EntityBase arg1)
        {
            Connection conn = arg1 as Connection;
            return (Dalsalix.Zalvalor.Entities.PrimaryEntities.Workflow.SupportingDocumentConfig)validationRepository.GetFullItemById(conn.ParentEntityID, "SupportingDocumentConfig", typeof(Dalsalix.Zalvalor.Entities.PrimaryEntities.Workflow.SupportingDocumentConfig)) is not null;
        }
    }
}
