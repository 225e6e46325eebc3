// Stand-in for the platform namespace Selise.Ecap.Entities.PrimaryEntities.GalriDor: its entity classes, with only the properties the
// built validators read or write.
using System;
using System.Collections.Generic;
using Selise.Ecap.GraphQL.Entity;

namespace Selise.Ecap.Entities.PrimaryEntities.GalriDor
{
    public class Event : EntityBase
    {
    }

    public class Measure : EntityBase
    {
    }
}
