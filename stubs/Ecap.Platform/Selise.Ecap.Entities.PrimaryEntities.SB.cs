// Stand-in for the platform namespace Selise.Ecap.Entities.PrimaryEntities.SB: its entity classes, with only the properties the
// built validators read or write.
using System;
using System.Collections.Generic;
using Selise.Ecap.GraphQL.Entity;

namespace Selise.Ecap.Entities.PrimaryEntities.SB
{
    public class ContactPerson : EntityBase
    {
        public string FirstName { get; set; }

        public string Email { get; set; }
    }
}
