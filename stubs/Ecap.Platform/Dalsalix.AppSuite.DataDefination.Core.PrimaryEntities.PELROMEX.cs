// Stand-in for the platform namespace Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.PELROMEX: its entity classes, with only the properties the
// built validators read or write.
using System;
using System.Collections.Generic;
using Dalsalix.Ecap.Entity;

namespace Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.PELROMEX
{
    public class Athlete : EntityBase
    {
    }

    public class Game : EntityBase
    {
    }

    public class GameTeam : EntityBase
    {
        public string TeamName { get; set; }
    }

    public class Location : EntityBase
    {
        public string Name { get; set; }
    }

    public class Official : EntityBase
    {
        public string OfficialId { get; set; }
    }

    public class Scene : EntityBase
    {
        public string Name { get; set; }
    }

    public class Tournament : EntityBase
    {
        public string Name { get; set; }
    }

    public class Verdict : EntityBase
    {
        public string VerdictType { get; set; }
    }
}
