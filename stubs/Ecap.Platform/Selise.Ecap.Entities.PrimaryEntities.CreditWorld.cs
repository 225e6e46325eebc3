// Stand-in for the platform namespace Selise.Ecap.Entities.PrimaryEntities.CreditWorld: its entity classes, with only the properties the
// built validators read or write.
using System;
using System.Collections.Generic;
using Selise.Ecap.GraphQL.Entity;

namespace Selise.Ecap.Entities.PrimaryEntities.CreditWorld
{
    public class Investment : EntityBase
    {
    }
}
