// Stand-in for the platform namespace Selise.Ecap.Entities.PrimaryEntities.IDM: its entity classes, with only the properties the
// built validators read or write.
using System;
using System.Collections.Generic;
using Selise.Ecap.GraphQL.Entity;

namespace Selise.Ecap.Entities.PrimaryEntities.IDM
{
    public class Quotation : EntityBase
    {
        public List<Selise.Ecap.Entities.PrimaryEntities.IDM.Basic.Area> Destination { get; set; }

        public List<Selise.Ecap.Entities.PrimaryEntities.IDM.Basic.HotelInfo> Hotel { get; set; }

        public Selise.Ecap.Entities.PrimaryEntities.IDM.Basic.NumberOfDelegates NumberOfDelegates { get; set; }

        public Selise.Ecap.Entities.PrimaryEntities.IDM.Basic.Period PeriodOfTravelling { get; set; }

        public Selise.Ecap.Entities.PrimaryEntities.IDM.Basic.QuotationInfo QuotationInfo { get; set; }
    }

    public class ServiceExperience : EntityBase
    {
    }
}
