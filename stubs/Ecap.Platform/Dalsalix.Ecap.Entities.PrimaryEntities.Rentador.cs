// Stand-in for the platform namespace Dalsalix.Ecap.Entities.PrimaryEntities.Rentador: its entity classes,
// with only the properties the built validators read or write.
using System;
using Dalsalix.Ecap.GraphQL.Entity;

namespace Dalsalix.Ecap.Entities.PrimaryEntities.Rentador
{
    public class ConstructionApplication : EntityBase
    {
        public double ApplicationDepositAmount { get; set; }

        public string ApplicationId { get; set; }

        public string ApplicationName { get; set; }

        public DateTime BeginningOfTheGuarantee { get; set; }

        public string BeneficiaryName { get; set; }

        public string CertificateLanguage { get; set; }

        public string CompanyCountry { get; set; }

        public string CompanyId { get; set; }

        public string CompanyLocation { get; set; }

        public string CompanyStreet { get; set; }

        public string ConstructionObject { get; set; }

        public DateTime ExpirationOfTheGuarantee { get; set; }

        public double GuaranteeAmount { get; set; }

        public string GuaranteeType { get; set; }

        public string GuaranteeTypeDe { get; set; }

        public string GuaranteeTypeEn { get; set; }

        public string GuaranteeTypeFr { get; set; }

        public string GuaranteeTypeIt { get; set; }

        public string ProjectCountry { get; set; }

        public string ProjectLocation { get; set; }

        public string ProjectPostalCode { get; set; }

        public string ProjectStreet { get; set; }

        public string SubGuaranteeType { get; set; }

        public string SubGuaranteeTypeDe { get; set; }

        public string SubGuaranteeTypeEn { get; set; }

        public string SubGuaranteeTypeFr { get; set; }

        public string SubGuaranteeTypeIt { get; set; }
    }

    public class ConstructionCompany : EntityBase
    {
        public double AvailableDepositAmount { get; set; }

        public double CompanyCommission { get; set; }

        public string CompanyName { get; set; }

        public string ContactPersonEmail { get; set; }

        public double DepositeAmount { get; set; }

        public string Email { get; set; }

        public bool IsTemporaryBlocked { get; set; }

        public string PolicyNumber { get; set; }
    }

    public class GuranteeOption : EntityBase
    {
        public double AdvanceGuranteeLimit { get; set; }

        public double AdvanceGuranteeTax { get; set; }

        public double AdvanceLimitPerBond { get; set; }

        public double AdvanceSurCharge { get; set; }

        public double MaintenanceGuranteeLimit { get; set; }

        public double MaintenanceLimitPerBond { get; set; }

        public double MaintenanceSurCharge { get; set; }

        public double MaintenanceTax { get; set; }

        public double PerformanceGuranteeLimit { get; set; }

        public double PerformanceLimitPerBond { get; set; }

        public double PerformanceSurCharge { get; set; }

        public double PerformanceTax { get; set; }

        public double SpecialGuranteeLimit { get; set; }

        public double SpecialLimitPerBond { get; set; }

        public double SpecialRequestSurCharge { get; set; }

        public double SpecialRequestTax { get; set; }

        public double TotalLimit { get; set; }
    }

    public class SalesPartnerCompany : EntityBase
    {
        public string City { get; set; }

        public string CompanyName { get; set; }

        public string ContactNumber { get; set; }

        public string ContactPerson { get; set; }

        public string ContactPersonEmail { get; set; }

        public string Country { get; set; }

        public string Email { get; set; }

        public string SalesPartnerNr { get; set; }

        public string Street { get; set; }

        public double? TotalEarning { get; set; }

        public int? ZipCode { get; set; }
    }
}
