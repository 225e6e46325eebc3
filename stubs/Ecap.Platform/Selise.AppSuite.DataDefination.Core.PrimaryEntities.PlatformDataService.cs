// Stand-in for the platform namespace Selise.AppSuite.DataDefination.Core.PrimaryEntities.PlatformDataService: its entity classes, with only the properties the
// built validators read or write.
using System;
using System.Collections.Generic;
using Selise.Ecap.Entity;

namespace Selise.AppSuite.DataDefination.Core.PrimaryEntities.PlatformDataService
{
    public class BusinessFile : EntityBase
    {
    }

    public class Person : EntityBase
    {
        public string CustomerId { get; set; }

        public DateTime DateOfBirth { get; set; }

        public string Email { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string MarketName { get; set; }

        public string Nationality { get; set; }

        public string PhoneNumber { get; set; }

        public string Salutation { get; set; }

        public string Sex { get; set; }
    }

    public class Post : EntityBase
    {
    }

    public class SignatoryInformation : EntityBase
    {
        public string FirstName { get; set; }
    }
}
