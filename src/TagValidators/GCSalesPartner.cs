/*
 * Validates a SalesPartnerCompany with three independent FluentValidation rules. The constructor
 * registers them and IsSatisfiedby runs them together through Validate. The first rule checks that
 * the contact and address fields are filled. The second checks that SalesPartnerNr matches the
 * stored record with the same ItemId, or is not already taken by another record. The third checks
 * that TotalEarning is not negative. The partner-number rule reads saved entities through the
 * validation repository, so its result depends on what is already stored.
 */
using FluentValidation;
using Dalsalix.Ecap.Entities.PrimaryEntities.Rentador;
using Dalsalix.Ecap.GraphQL.Entity;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;
using Microsoft.Extensions.Logging;

namespace TagValidators
{
    public class GCSalesPartner : ITagSpecificValidator
    {
        private readonly ISecurityContextProvider siteToken;
        private readonly ILogger<GCSalesPartner> ecapLogger;
        private readonly IValidationRepository validationRepository;
        public GCSalesPartner(IValidationRepository validationRepository, ILogger<GCSalesPartner> ecapLogger, ISecurityContextProvider siteToken)
        {
            this.siteToken = siteToken;
            this.ecapLogger = ecapLogger;
            this.validationRepository = validationRepository;
            // The exact type comparison means a subclass of SalesPartnerCompany skips all three
            // rules. Each rule casts the entity to SalesPartnerCompany, which only works inside
            // this guard.
            When(p => p.GetType() == typeof(SalesPartnerCompany), () =>
            {
                /*
                @Responsibility Validate all Fiels Are Not Null Or Empty While Creating Or Updating A Sales Partner
                */
                RuleFor(model => (SalesPartnerCompany)model).Cascade(CascadeMode.Stop).Must(mandatoryFieldsValidation)
                .WithMessage("Validation Failed : Fill The Mandatory Field");


                /*
                @Responsibility Validate Sales Partner Nr Is Mandatory Field If A New Item Id Provided
                */
                RuleFor(model => (SalesPartnerCompany)model).Cascade(CascadeMode.Stop).Must(salesPartnerNrValidation)
                .WithMessage("Validation Failed : Sales Partner NR Doesn't Map With Item Id OR Duplicate Sales Partner NR. Cannot Create A Sales Partner");
                /*
                @Responsibility Validate The Total Earning Amount
                */
                RuleFor(model => (SalesPartnerCompany)model).Cascade(CascadeMode.Stop).Must(totalEarningValidation)
                .WithMessage("Validation Failed : Total Earning Cannot Less Than Zero");
            });
        }

        /// <summary>
        /// Fails if any of the eight text fields is null or an empty string, or if ZipCode has no
        /// value. A whitespace-only string counts as filled because isNullOrEmpty checks only for
        /// null and "".
        /// </summary>
        private bool mandatoryFieldsValidation(EntityBase arg) {
            var argEntity = arg as SalesPartnerCompany;
            int? zip = argEntity.ZipCode;
            if (this.isNullOrEmpty(argEntity.CompanyName)  || this.isNullOrEmpty(argEntity.Email) || this.isNullOrEmpty(argEntity.ContactNumber) || this.isNullOrEmpty(argEntity.ContactPersonEmail) || this.isNullOrEmpty(argEntity.ContactPerson) || this.isNullOrEmpty(argEntity.Street) || this.isNullOrEmpty(argEntity.City) || this.isNullOrEmpty(argEntity.Country) || zip == null) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// A null TotalEarning passes, because a lifted comparison with null evaluates to false.
        /// For example, -0.5 fails while 0 passes.
        /// </summary>
        private bool totalEarningValidation(EntityBase arg) {
            var argEntity = arg as SalesPartnerCompany;
            double? totalEarning = argEntity.TotalEarning;

            if (totalEarning < 0) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Both lookups run before any branch. If a record with this ItemId exists, the number must
        /// equal its stored SalesPartnerNr, so an update cannot change it. Otherwise the entity is
        /// treated as new and fails only if another record already holds the same number. For
        /// example, ItemId "X" with nothing stored under it and number "SP1" already saved
        /// elsewhere returns false.
        /// </summary>
        private bool salesPartnerNrValidation(EntityBase arg) {
            var argEntity = arg as SalesPartnerCompany;
            string id = argEntity.ItemId;
            string salesPartnerNr = argEntity.SalesPartnerNr;

            var salesPartnerCompanyById = (SalesPartnerCompany) this.validationRepository.GetFullItemById(itemId: id, schemaName: "SalesPartnerCompany", entityType: typeof(SalesPartnerCompany));
            var salesPartnerCompanyByNr = (SalesPartnerCompany) this.validationRepository.GetFullItemByPropertyName(propertyValue: salesPartnerNr, schemaName: "SalesPartnerCompany", entityType: typeof(SalesPartnerCompany), propertyName: "SalesPartnerNr");

            if (salesPartnerCompanyById != null) {
                if (salesPartnerCompanyById.SalesPartnerNr == salesPartnerNr) {
                    return true;
                }
                return false;
            }

            if (salesPartnerCompanyByNr != null)
            {
                if(salesPartnerCompanyByNr.SalesPartnerNr == salesPartnerNr) {
                    return false;
                }
                return true;
            }
            return true;
        }
        /// <summary>
        /// Whitespace such as " " is not treated as empty here.
        /// </summary>
        private bool isNullOrEmpty(string param) {
            return param == "" || param == null ? true : false;
        }
        /// <summary>
        /// Runs every rule registered in the constructor against the entity and returns the
        /// collected failures.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Dalsalix.Ecap.GraphQL.Entity.EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
