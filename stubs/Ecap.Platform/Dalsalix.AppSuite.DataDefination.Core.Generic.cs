// Stand-in for the platform namespace Dalsalix.AppSuite.DataDefination.Core.Generic: its entity classes, with only the properties the
// built validators read or write.
using System;
using System.Collections.Generic;
using Dalsalix.Ecap.Entity;

namespace Dalsalix.AppSuite.DataDefination.Core.Generic
{
    public class GenericCategory : EntityBase
    {
        public string CategoryName { get; set; }
    }
}
