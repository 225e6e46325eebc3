// Stand-in for the platform namespace Selise.Ecap.Entities.PrimaryEntities.PRIVALIO.Task: its entity classes, with only the properties the
// built validators read or write.
using System;
using System.Collections.Generic;
using Selise.Ecap.GraphQL.Entity;

namespace Selise.Ecap.Entities.PrimaryEntities.PRIVALIO.Task
{
    public class PRIVALIOTaskColumn : EntityBase
    {
        public string Title { get; set; }
    }

    public class PRIVALIOTask : EntityBase
    {
        public string Title { get; set; }

        public string Status { get; set; }

        public string[] IdsAllowedToUpdate { get; set; }

        public DateTime? StartDate { get; set; }

        public DateTime? EndDate { get; set; }

        public string Partner { get; set; }

        public string RelatedToCategory { get; set; }

        public string Priority { get; set; }

        public string[] CompetenceCenterList { get; set; }

        public string Description { get; set; }
    }
}
