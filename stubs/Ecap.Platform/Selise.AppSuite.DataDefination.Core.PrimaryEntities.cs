// Stand-in for the platform namespace Selise.AppSuite.DataDefination.Core.PrimaryEntities: its entity classes, with only
// the properties the built validators read or write.
using System;
using System.Collections.Generic;
using Selise.AppSuite.DataDefination.Core;

namespace Selise.AppSuite.DataDefination.Core.PrimaryEntities
{
    public class SOLTEDEXProduct : IEntity
    {
        public string ProductName { get; set; }

        public string PartnerName { get; set; }

        public string MarketName { get; set; }

        public string CategoryName { get; set; }

        public string Description { get; set; }
    }
}
