// Stand-in for the platform namespace Selise.Ecap.Entities.PrimaryEntities.PlatformDataService: its entity classes, with only the properties the
// built validators read or write.
using System;
using System.Collections.Generic;
using Selise.Ecap.GraphQL.Entity;

namespace Selise.Ecap.Entities.PrimaryEntities.PlatformDataService
{
    public class CountryInfo : EntityBase
    {
        public string Code { get; set; }

        public string DialingCode { get; set; }

        public string Name { get; set; }
    }

    public class Person : EntityBase
    {
        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string DisplayName { get; set; }

        public string Email { get; set; }

        public string Salutation { get; set; }

        public string Sex { get; set; }

        public DateTime DateOfBirth { get; set; }

        public string Country { get; set; }

        public string PhoneNumber { get; set; }

        public string MobileCountryCode { get; set; }

        public string Department { get; set; }

        public string CompanyName { get; set; }

        public Guid EpwCompanyId { get; set; }

        public string Organization { get; set; }

        public string OrganizationId { get; set; }

        public string CompanyId { get; set; }

        public bool IsPrimaryContact { get; set; }
    }

    public class WorkflowActivityTemporarySavedData : EntityBase
    {
    }

    public class BusinessFile : EntityBase
    {
    }

    public class ContactInfo : EntityBase
    {
        public string PersonId { get; set; }

        public string Street { get; set; }

        public string City { get; set; }

        public string ZipCode { get; set; }

        public string Country { get; set; }

        public string Phone { get; set; }

        public string PhoneType { get; set; }

        public string Email { get; set; }

        public string EmailType { get; set; }

        public string Fax { get; set; }

        public string FaxType { get; set; }
    }

    public class Product : EntityBase
    {
        public string Title { get; set; }
    }
}
