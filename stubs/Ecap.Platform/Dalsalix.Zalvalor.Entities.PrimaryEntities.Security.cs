// Stand-in for the platform namespace Dalsalix.Zalvalor.Entities.PrimaryEntities.Security: its entity classes, with only the properties the
// built validators read or write.
using System;
using System.Collections.Generic;
using Dalsalix.Zalvalor.GraphQL.Entity;

namespace Dalsalix.Zalvalor.Entities.PrimaryEntities.Security
{
    public class User : EntityBase
    {
    }
}
