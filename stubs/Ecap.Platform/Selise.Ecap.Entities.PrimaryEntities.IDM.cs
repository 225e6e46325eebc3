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

    public class IDMCustomer : EntityBase
    {
        public string Salutation { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string Designation { get; set; }

        public string CompanyName { get; set; }

        public IDMLocation Location { get; set; }

        public List<string> ContactEmails { get; set; }

        public List<string> ContactMobileNumbers { get; set; }
    }

    public class Restaurant : EntityBase
    {
        public RestaurantContactInformation ContactInformation { get; set; }

        public RestaurantInformation Information { get; set; }

        public RestaurantLocation Location { get; set; }

        public RestaurantBasicInformation BasicInformation { get; set; }
    }

    public class Transportation : EntityBase
    {
    }

    public class IDMLocation
    {
        public string Country { get; set; }

        public string Address { get; set; }
    }

    public class RestaurantContactInformation
    {
        public string Email { get; set; }

        public string Website { get; set; }
    }

    public class RestaurantInformation
    {
        public double MinimumPrice { get; set; }

        public double MaximumPrice { get; set; }
    }

    public class RestaurantLocation
    {
        public string Address { get; set; }
    }

    public class RestaurantBasicInformation
    {
        public string Name { get; set; }

        public string Type { get; set; }

        public string Description { get; set; }
    }
}
