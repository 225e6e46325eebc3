// Stand-in for the platform namespace Selise.Ecap.Entities.PrimaryEntities.SAA: its entity classes, with only the properties the
// built validators read or write.
using System;
using System.Collections.Generic;
using Selise.Ecap.GraphQL.Entity;

namespace Selise.Ecap.Entities.PrimaryEntities.SAA
{
    public class AutoSuggestionTag : EntityBase
    {
        public string Name { get; set; }
    }

    public class CreditRequest : EntityBase
    {
        public string RequestStatus { get; set; }
    }

    public class Course : EntityBase
    {
        public string CourseCategory { get; set; }
    }
}
