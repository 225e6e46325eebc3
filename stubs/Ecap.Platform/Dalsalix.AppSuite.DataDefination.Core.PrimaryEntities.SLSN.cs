// Stand-in for the platform namespace Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.SLSN: its entity classes, with only the properties the
// built validators read or write.
using System;
using System.Collections.Generic;
using Dalsalix.Ecap.Entity;

namespace Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.SLSN
{
    public class CampaignSegmentation : EntityBase
    {
        public string AdvisorEmail { get; set; }

        public string AdvisorName { get; set; }

        public string AdvisorPersonId { get; set; }

        public string AdvisorPromotionId { get; set; }

        public string CustomerEmail { get; set; }

        public string CustomerName { get; set; }

        public string CustomerPersonId { get; set; }

        public string CustomerPhoneNumber { get; set; }

        public string WorkflowInstanceId { get; set; }
    }

    public class Category : EntityBase
    {
    }

    public class CoverageScope : EntityBase
    {
        public string Name { get; set; }
    }

    public class CustomerLegalInfoDenormalized : EntityBase
    {
    }

    public class KeyBenefit : EntityBase
    {
        public string Name { get; set; }
    }

    public class Resource : EntityBase
    {
    }

    public class Retirement : EntityBase
    {
    }

    public class SOLTEDEXProduct : EntityBase
    {
    }

    public class SnApplicationBasket : EntityBase
    {
    }

    public class SnMeeting : EntityBase
    {
        public string AdvisorId { get; set; }

        public string AdvisorName { get; set; }

        public string[] Contracts { get; set; }

        public string CustomerName { get; set; }

        public DateTime Date { get; set; }

        public string Description { get; set; }

        public string Email { get; set; }

        public string[] FileIds { get; set; }

        public string MeetingHeld { get; set; }

        public string MeetingNote { get; set; }

        public string Status { get; set; }

        public string Time { get; set; }

        public string Type { get; set; }
    }

    public class SnProductWorkflowDocument : EntityBase
    {
    }

    public class SnProductWorkflowPath : EntityBase
    {
    }

    public class SnSignature : EntityBase
    {
        public string FileId { get; set; }

        public string SnAppBasketId { get; set; }

        public string SnApplicationId { get; set; }

        public string Status { get; set; }
    }
}
