// Stand-in for the platform namespace Selise.Ecap.Entities.PrimaryEntities.IDM.Basic: the embedded parts of the IDM
// entities, with only the properties the built validators read.
using System;
using System.Collections.Generic;

namespace Selise.Ecap.Entities.PrimaryEntities.IDM.Basic
{
    public class Area
    {
        public string Address { get; set; }

        public string Country { get; set; }
    }

    public class HotelInfo
    {
        public string HotelId { get; set; }

        public List<QuotationHotelRoom> HotelRooms { get; set; }

        public Period PeriodOfStaying { get; set; }
    }

    public class NumberOfDelegates
    {
        public int TotalPAX { get; set; }

        public int TotalStaff { get; set; }
    }

    public class Period
    {
        public DateTime EndTime { get; set; }

        public DateTime StartTime { get; set; }
    }

    public class QuotationHotelRoom
    {
        public double CostPerRoom { get; set; }

        public string Currency { get; set; }

        public int NumberOfRoom { get; set; }

        public string Type { get; set; }
    }

    public class QuotationInfo
    {
        public double Amount { get; set; }

        public string ClientName { get; set; }

        public string Currency { get; set; }

        public string GroupName { get; set; }
    }
}
