// Stand-in for the platform namespace Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.PlatformDataService: its entity classes, with only the properties the
// built validators read or write.
using System;
using System.Collections.Generic;
using Dalsalix.Ecap.Entity;

namespace Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.PlatformDataService
{
    public class Company : EntityBase
    {
    }

    public class Country : EntityBase
    {
    }

    public class Person : EntityBase
    {
        public string[] Roles { get; set; }
    }

    public class Post : EntityBase
    {
    }

    public class Product : EntityBase
    {
    }
}
