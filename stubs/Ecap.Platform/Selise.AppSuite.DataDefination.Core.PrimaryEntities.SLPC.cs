// Stand-in for the platform namespace Selise.AppSuite.DataDefination.Core.PrimaryEntities.SLPC: its entity classes, with only the properties the
// built validators read or write.
using System;
using System.Collections.Generic;
using Selise.Ecap.Entity;

namespace Selise.AppSuite.DataDefination.Core.PrimaryEntities.SLPC
{
    public class Organization : EntityBase
    {
        public string Name { get; set; }

        public string ContactPerson { get; set; }

        public string ContactPersonEmail { get; set; }

        public string ContactPersonDesignation { get; set; }
    }

    public class SLPCEvent : EntityBase
    {
    }

    public class SLPCWorkflow : EntityBase
    {
    }
}
