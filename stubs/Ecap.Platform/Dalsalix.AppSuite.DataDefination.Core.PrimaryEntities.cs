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

    public class SnPlanning : EntityBase, IEntity
    {
        public string AdvisorId { get; set; }

        public string AdvisorName { get; set; }

        public string BranchId { get; set; }

        public string BranchName { get; set; }

        public int ContractNo { get; set; }

        public int MeetingNo { get; set; }

        public int MeetingNoResult { get; set; }

        public string Month { get; set; }

        public int PFA { get; set; }

        public int PFAResult { get; set; }

        public int Unit { get; set; }

        public int UnitResult { get; set; }

        public DateTime Year { get; set; }
    }
}
