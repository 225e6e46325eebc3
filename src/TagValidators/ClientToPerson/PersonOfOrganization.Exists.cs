using Selise.Ecap.GraphQL.Entity;

namespace TagValidators
{
    // The part of PersonOfOrganization that was missing: its child (an Organization) is in the store.
    public partial class PersonOfOrganization
    {
        private bool ChildOrganizationExist(EntityBase arg1)
        {
            var connectionEntity = arg1 as Connection;
            var clientModel = (Selise.Ecap.Entities.PrimaryEntities.SLPC.Organization)validationRepository.GetFullItemById(connectionEntity.ChildEntityID, "Organization", typeof(Selise.Ecap.Entities.PrimaryEntities.SLPC.Organization));
            return clientModel != null;
        }
    }
}
