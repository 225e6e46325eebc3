// Stand-in for the platform namespace Selise.Ecap.Entities.PrimaryEntities.PRIVALIO: its entity classes, with only the properties the
// built validators read or write.
using System;
using System.Collections.Generic;
using Selise.Ecap.GraphQL.Entity;

namespace Selise.Ecap.Entities.PrimaryEntities.PRIVALIO
{
    public class PRIVALIOOrganization : EntityBase
    {
        public string Name { get; set; }
    }
}
