using Selise.Ecap.Entities.PrimaryEntities.GalriDor;
using Selise.Ecap.GraphQL.Entity;

namespace TagValidators
{
    // The part of EventForMeasure that was missing: its parent (an Event) and its child (a Measure) are in the store.
    public partial class EventForMeasure
    {
        private bool ParentExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            var existed = (Event)validationRepository.GetFullItemById(connection.ParentEntityID, "Event", typeof(Event));
            return existed != null;
        }

        private bool ChildExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            var existed = (Measure)validationRepository.GetFullItemById(connection.ChildEntityID, "Measure", typeof(Measure));
            return existed != null;
        }
    }
}
