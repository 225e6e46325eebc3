// Stand-in for the platform namespace Dalsalix.Ecap.Entities.PrimaryEntities.Rentador: its entity classes,
// with only the properties the built validators read or write.
using Dalsalix.Ecap.GraphQL.Entity;

namespace Dalsalix.Ecap.Entities.PrimaryEntities.Rentador
{
    public class ConstructionApplication : EntityBase
    {
        public string ApplicationDepositAmount { get; set; }

        public string ApplicationId { get; set; }

        public string ApplicationName { get; set; }

        public string BeginningOfTheGuarantee { get; set; }

        public string BeneficiaryName { get; set; }

        public string CertificateLanguage { get; set; }

        public string CompanyCountry { get; set; }

        public string CompanyId { get; set; }

        public string CompanyLocation { get; set; }

        public string CompanyStreet { get; set; }

        public string ConstructionObject { get; set; }

        public string ExpirationOfTheGuarantee { get; set; }

        public string GuaranteeAmount { get; set; }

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
        public string AvailableDepositAmount { get; set; }

        public string CompanyCommission { get; set; }

        public string CompanyName { get; set; }

        public string ContactPersonEmail { get; set; }

        public string DepositeAmount { get; set; }

        public string Email { get; set; }

        public string IsTemporaryBlocked { get; set; }

        public string PolicyNumber { get; set; }
    }

    public class GuranteeOption : EntityBase
    {
        public string AdvanceGuranteeLimit { get; set; }

        public string AdvanceGuranteeTax { get; set; }

        public string AdvanceLimitPerBond { get; set; }

        public string AdvanceSurCharge { get; set; }

        public string MaintenanceGuranteeLimit { get; set; }

        public string MaintenanceLimitPerBond { get; set; }

        public string MaintenanceSurCharge { get; set; }

        public string MaintenanceTax { get; set; }

        public string PerformanceGuranteeLimit { get; set; }

        public string PerformanceLimitPerBond { get; set; }

        public string PerformanceSurCharge { get; set; }

        public string PerformanceTax { get; set; }

        public string SpecialGuranteeLimit { get; set; }

        public string SpecialLimitPerBond { get; set; }

        public string SpecialRequestSurCharge { get; set; }

        public string SpecialRequestTax { get; set; }

        public string TotalLimit { get; set; }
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

        public string TotalEarning { get; set; }

        public string ZipCode { get; set; }
    }
}
