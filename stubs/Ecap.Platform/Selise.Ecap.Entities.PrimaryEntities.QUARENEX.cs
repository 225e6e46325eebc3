// Stand-in for the platform namespace Selise.Ecap.Entities.PrimaryEntities.QUARENEX: its entity classes, with only the properties the
// built validators read or write.
using System;
using System.Collections.Generic;
using Selise.Ecap.GraphQL.Entity;

namespace Selise.Ecap.Entities.PrimaryEntities.QUARENEX
{
    public class QuarenexCandidate : EntityBase
    {
        public string UserId { get; set; }

        public List<string> DesiredSkills { get; set; }

        public List<string> PersonalStrengths { get; set; }

        public List<string> UndesiredSkills { get; set; }

        public List<string> DesiredCompanyValues { get; set; }

        public List<string> Functions { get; set; }

        public List<string> PreferredCompanies { get; set; }
    }
}
