// Stand-in for the platform namespace Selise.AppSuite.DataDefination.Core.PrimaryEntities.Alfred: its entity classes, with only the properties the
// built validators read or write.
using System;
using System.Collections.Generic;
using Selise.Ecap.Entity;

namespace Selise.AppSuite.DataDefination.Core.PrimaryEntities.Alfred
{
    public class Comment : EntityBase
    {
        public string Email { get; set; }
    }

    public class Discussion : EntityBase
    {
        public string[] Subscribers { get; set; }
    }
}
