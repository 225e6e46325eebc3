/*
 * Checks that a connection's child SnMeetingDetail can be loaded from the repository.
 */
using Dalsalix.Ecap.Entities.PrimaryEntities.OBTADEX;
using Dalsalix.Ecap.GraphQL.Entity;

namespace TagValidators;
public partial class SnMeetingDetailOfSnMeeting
{
    private bool ChildExist(EntityBase arg1)
    {
        var connection = arg1 as Connection;
        // A null result casts to null, so a missing item returns false.
        var childObj = (SnMeetingDetail)validationRepository.GetFullItemById(connection.ChildEntityID, "SnMeetingDetail", typeof(SnMeetingDetail));
        return childObj != null;
    }
}
