// Stand-in for the platform namespace Selise.Ecap.Entities.PrimaryEntities.Arc.ArcMarketplace: its entity classes, with only the properties the
// built validators read or write.
using System;
using System.Collections.Generic;
using Selise.Ecap.GraphQL.Entity;

namespace Selise.Ecap.Entities.PrimaryEntities.Arc.ArcMarketplace
{
    public class MarketplaceConfiguration : EntityBase
    {
    }

    public class MarketplaceConsumptionDetail : EntityBase
    {
    }

    public class MarketplaceConsumptionSummary : EntityBase
    {
    }

    public class MarketplacePackageDetail : EntityBase
    {
    }

    public class MarketplaceRequest : EntityBase
    {
    }
}
