// Stand-in for the platform namespace Selise.AppSuite.DataDefination.Core.PrimaryEntities.SLSN: its entity classes, with only the properties the
// built validators read or write.
using System;
using System.Collections.Generic;
using Selise.Ecap.Entity;

namespace Selise.AppSuite.DataDefination.Core.PrimaryEntities.SLSN
{
    public class AdvisorDenormalized : EntityBase
    {
    }

    public class Employment : EntityBase
    {
    }

    public class EntityBasedChat : EntityBase
    {
    }

    public class FixedAsset : EntityBase
    {
    }

    public class Goals : EntityBase
    {
    }

    public class Insure : EntityBase
    {
    }

    public class InvestInsure : EntityBase
    {
    }

    public class Loan : EntityBase
    {
    }

    public class SnProductWorkflowPath : EntityBase
    {
    }
}
