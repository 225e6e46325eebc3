// Stand-in for the platform namespace Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.GermanRailway: its entity classes, with only the properties the
// built validators read or write.
using System;
using System.Collections.Generic;
using Dalsalix.Ecap.Entity;

namespace Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.GermanRailway
{
    public class Chapter : EntityBase
    {
    }

    public class Event : EntityBase
    {
    }

    public class EventCategory : EntityBase
    {
    }

    public class Minute : EntityBase
    {
    }

    public class Protocol : EntityBase
    {
    }

    public class Measure : EntityBase
    {
    }

    public class TechnicalFacility : EntityBase
    {
    }
}
