// Stand-in for the platform namespace Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.SAA: its entity classes, with only the properties the
// built validators read or write.
using System;
using System.Collections.Generic;
using Dalsalix.Ecap.Entity;

namespace Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.SAA
{
    public class MessageThread : EntityBase
    {
    }

    public class NetworkPartner : EntityBase
    {
    }

    public class ProjectBenifit : EntityBase
    {
    }

    public class SupportTicket : EntityBase
    {
        public string NetworkPartnerId { get; set; }
    }
}
