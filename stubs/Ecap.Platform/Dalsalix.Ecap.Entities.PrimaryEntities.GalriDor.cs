// Stand-in for the platform namespace Dalsalix.Ecap.Entities.PrimaryEntities.GalriDor: its entity classes,
// with only the properties the built validators read or write.
using Dalsalix.Ecap.GraphQL.Entity;

namespace Dalsalix.Ecap.Entities.PrimaryEntities.GalriDor
{
    public class Event : EntityBase
    {
    }

    public class Measure : EntityBase
    {
    }

    public class Minute : EntityBase
    {
    }

    public class Protocol : EntityBase
    {
    }
}
