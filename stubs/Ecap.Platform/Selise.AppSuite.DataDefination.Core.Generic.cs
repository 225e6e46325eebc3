// Stand-in for the platform namespace Selise.AppSuite.DataDefination.Core.Generic: its entity classes, with only the properties the
// built validators read or write.
using System;
using System.Collections.Generic;
using Selise.Ecap.Entity;

namespace Selise.AppSuite.DataDefination.Core.Generic
{
    public class GenericCategory : EntityBase
    {
    }
}
