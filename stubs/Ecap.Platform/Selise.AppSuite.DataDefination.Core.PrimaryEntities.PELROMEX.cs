// Stand-in for the platform namespace Selise.AppSuite.DataDefination.Core.PrimaryEntities.PELROMEX: its entity classes, with only the properties the
// built validators read or write.
using System;
using System.Collections.Generic;
using Selise.Ecap.Entity;

namespace Selise.AppSuite.DataDefination.Core.PrimaryEntities.PELROMEX
{
    public class Athlete : EntityBase
    {
    }

    public class Camera : EntityBase
    {
        public string Name { get; set; }
    }

    public class Clip : EntityBase
    {
        public string CameraId { get; set; }
    }

    public class Disciplinary : EntityBase
    {
        public string OfficialId { get; set; }
    }

    public class Game : EntityBase
    {
        public string HomeTeam { get; set; }
    }

    public class GameTeam : EntityBase
    {
    }

    public class Scene : EntityBase
    {
    }

    public class Tournament : EntityBase
    {
    }
}
