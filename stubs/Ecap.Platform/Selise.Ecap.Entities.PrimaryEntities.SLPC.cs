// Stand-in for the platform namespace Selise.Ecap.Entities.PrimaryEntities.SLPC: its entity classes, with only the properties the
// built validators read or write.
using System;
using System.Collections.Generic;
using Selise.Ecap.GraphQL.Entity;

namespace Selise.Ecap.Entities.PrimaryEntities.SLPC
{
    public class SLPCWorkflow : EntityBase
    {
    }

    public class SLPCEvent : EntityBase
    {
    }

    public class SLPCLead : EntityBase
    {
        public string PartnerOrganizationOrgID { get; set; }

        public bool IsOrgIdSLPCLeadPartnerProposedId { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string Email { get; set; }

        public string PhoneNumberCountryCode { get; set; }

        public string PhoneNumber { get; set; }
    }

    public class SLPCSalesCase : EntityBase
    {
        public string CaseName { get; set; }

        public string CaseId { get; set; }

        public string ProductName { get; set; }

        public string CurrentCaseStage { get; set; }

        public double PremiumAmount { get; set; }

        public string Currency { get; set; }

        public string Country { get; set; }

        public bool IsSpecialAsset { get; set; }

        public bool IsCaseCompleted { get; set; }

        public string InternalSalesPersonId { get; set; }

        public DateTime? FinishedDate { get; set; }

        public string PartnerId { get; set; }

        public string ProductId { get; set; }

        public string AssetDetails { get; set; }

        public string InternalSalesPersonName { get; set; }

        public string LeadItemId { get; set; }
    }

    public class SLPCOrganization : EntityBase
    {
        public string OrgID { get; set; }

        public string Name { get; set; }

        public string[] CompetencyCenterList { get; set; }

        public string Email { get; set; }

        public string Phone { get; set; }

        public string Address { get; set; }

        public string PostalCode { get; set; }

        public string City { get; set; }

        public string Country { get; set; }
    }

    public class SLPCSalesCaseStage : EntityBase
    {
        public string ProductName { get; set; }

        public string StageName { get; set; }
    }

    public class Organization : EntityBase
    {
    }

    public class SLPCComment : EntityBase
    {
        public string EntityItemId { get; set; }
    }

    public class SLPCCalendarEvent : EntityBase
    {
        public string[] IdsAllowedToRead { get; set; }
    }
}
