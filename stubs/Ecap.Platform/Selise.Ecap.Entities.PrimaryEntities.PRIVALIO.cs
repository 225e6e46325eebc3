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

        public string[] CompetencyCenterList { get; set; }
    }

    public class PRIVALIOSalesCaseStageDetail : EntityBase
    {
        public string StageName { get; set; }

        public DateTime? StartDate { get; set; }

        public DateTime? EndDate { get; set; }
    }

    public class PRIVALIOSalesCaseStage : EntityBase
    {
        public string StageName { get; set; }
    }
}
