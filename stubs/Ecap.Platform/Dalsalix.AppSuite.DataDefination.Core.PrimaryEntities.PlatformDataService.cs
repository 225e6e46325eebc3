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
        public string CustomerId { get; set; }

        public string DisplayName { get; set; }

        public string Email { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string ManagerNr { get; set; }

        public string MarketName { get; set; }

        public string PhoneNumber { get; set; }

        public string ProposedUserId { get; set; }

        public string[] Roles { get; set; }

        public string Salutation { get; set; }
    }

    public class Post : EntityBase
    {
    }

    public class Product : EntityBase
    {
    }
}
