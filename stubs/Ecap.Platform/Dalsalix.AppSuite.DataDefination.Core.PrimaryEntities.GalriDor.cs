// Stand-in for the platform namespace Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.GalriDor: its entity classes, with only the properties the
// built validators read or write.
using System;
using System.Collections.Generic;
using Dalsalix.Ecap.Entity;

namespace Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.GalriDor
{
    public class Chapter : EntityBase
    {
        public string ChapterName { get; set; }
    }

    public class Event : EntityBase
    {
        public string FirstCategoryName { get; set; }
    }

    public class EventCategory : EntityBase
    {
        public string CategoryName { get; set; }
    }

    public class Measure : EntityBase
    {
        public string MeasureName { get; set; }
    }

    public class Minute : EntityBase
    {
        public string MinuteTitle { get; set; }
    }

    public class Protocol : EntityBase
    {
        public string ProtocolName { get; set; }
    }

    public class TechnicalFacility : EntityBase
    {
        public string FacilityName { get; set; }
    }
}
