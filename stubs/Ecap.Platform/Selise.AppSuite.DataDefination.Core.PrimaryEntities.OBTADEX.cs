// Stand-in for the platform namespace Selise.AppSuite.DataDefination.Core.PrimaryEntities.OBTADEX: its entity classes, with only the properties the
// built validators read or write.
using System;
using System.Collections.Generic;
using Selise.Ecap.Entity;

namespace Selise.AppSuite.DataDefination.Core.PrimaryEntities.OBTADEX
{
    public class BankAccount : EntityBase
    {
    }

    public class CustomerResource : EntityBase
    {
    }

    public class Education : EntityBase
    {
    }

    public class Loan : EntityBase
    {
    }

    public class Retirement : EntityBase
    {
    }
}
