// Stand-in for the platform namespace Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities: the entity classes of the
// older validators, with only the properties they read or write.
using System;
using System.Collections.Generic;
using Dalsalix.Ecap.Entity;

namespace Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities
{
    public class ProductCard : EntityBase, IEntity
    {
        public string Name { get; set; }

        public string ProductCardId { get; set; }

        public int? ProductCardTypeId { get; set; }
    }

    public class ProjectSite : EntityBase, IEntity
    {
    }

    public class SiteMap : EntityBase, IEntity
    {
    }
}
