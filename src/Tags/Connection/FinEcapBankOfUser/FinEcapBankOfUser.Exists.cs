using Selise.Ecap.Entities.PrimaryEntities.Security;
using Selise.Ecap.GraphQL.Entity;

namespace TagValidators;

// The part of FinEcapBankOfUser that was missing: its child (a FinEcapBank) is in the store.
public partial class FinEcapBankOfUser
{
    private bool ChildExist(EntityBase arg1)
    {
        var model = (Connection)arg1;
        return (FinEcapBank)validationRepository.GetFullItemById(model.ChildEntityID, "FinEcapBank", typeof(FinEcapBank)) != null;
    }
}
