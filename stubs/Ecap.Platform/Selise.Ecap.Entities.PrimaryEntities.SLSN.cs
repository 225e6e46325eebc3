// Stand-in for the platform namespace Selise.Ecap.Entities.PrimaryEntities.SLSN: its entity classes, with only the properties the
// built validators read or write.
using System;
using System.Collections.Generic;
using Selise.Ecap.GraphQL.Entity;

namespace Selise.Ecap.Entities.PrimaryEntities.SLSN
{
    public class ProductCard : EntityBase
    {
    }

    public class ProductSharedData : EntityBase
    {
    }

    public class Retirement : EntityBase
    {
    }

    public class SOLTEDEXProduct : EntityBase
    {
    }

    public class SnBusinessOppurtunity : EntityBase
    {
    }

    public class SnProductWorkflowDocument : EntityBase
    {
    }

    public class SnProductWorkflowPath : EntityBase
    {
    }

    public class SnTask : EntityBase
    {
    }
}
