/*
 * Checks a ConstructionApplication entity with two registered rules. The application's required
 * fields must be filled, and the owning company, loaded by CompanyId through the validation
 * repository, must not be temporarily blocked. Both rules sit under an exact runtime type test, so
 * other entities pass with no errors. The field rule depends on the entity's Tags: missing fields
 * fail only when Tags is present and lacks the CompanyExcel tag. IsSatisfiedby returns the result
 * of the inherited Validate call.
 */
using FluentValidation;
using Dalsalix.Ecap.Entities.PrimaryEntities.Rentador;
using Dalsalix.Ecap.GraphQL.Entity;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;
using System;
using System.Linq;

namespace TagValidators
{
    public class GCApplication :  ITagSpecificValidator
    {
        private readonly ISecurityContextProvider siteToken;
        private readonly IValidationRepository validationRepository;
        private const string ADVANCEPAYMENT = "Advance Payment";
        private const string PERFORMANCE = "Performance";
        private const string MAINTENANCE = "Maintenance";
        private const string FIRSTDEMAND = "First Demand";

        public GCApplication(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.siteToken = siteToken;
            this.validationRepository = validationRepository;
            // The two rules are separate, so a blocked company and missing fields produce two
            // messages in one result.
            When(
                (model) => model.GetType() == typeof(ConstructionApplication),
                () =>
                {
                    DefaultValidatorOptions.WithMessage<EntityBase, ConstructionApplication>(RuleFor(model => (ConstructionApplication)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ApplicationFieldValidation), "Application mandatory field error");
                    DefaultValidatorOptions.WithMessage<EntityBase, ConstructionApplication>(RuleFor(model => (ConstructionApplication)model).Cascade(CascadeMode.StopOnFirstFailure).Must(CheckCompanyLocking), "The Company is Locked for creating Application");
                }

                );
        }

        /// <summary>
        /// Loads the company by the application's CompanyId and fails when that company's
        /// IsTemporaryBlocked flag is set. Each validation costs one repository read.
        /// </summary>
        private bool CheckCompanyLocking(EntityBase arg)
        {
            ConstructionApplication constructionApplication = arg as ConstructionApplication;
            string companyId = constructionApplication.CompanyId;
            var company = (ConstructionCompany)validationRepository.GetFullItemById(companyId, "ConstructionCompany", typeof(ConstructionCompany));
            if (company.IsTemporaryBlocked)
            {
                return false;
            }
            return true;
        }

        private bool DepositCalculationValidation(EntityBase arg)
        {
            ConstructionApplication constructionApplication = arg as ConstructionApplication;
            string companyId = constructionApplication.CompanyId;
            GuranteeOption guranteeOption = (GuranteeOption)validationRepository.GetFullItemByPropertyName(companyId, "GuranteeOption", typeof(GuranteeOption), "CompanyId");

            
            double guranteeValue = constructionApplication.GuaranteeAmount;
            string guranteeType = constructionApplication.GuaranteeType;
            string guranteeSubType = constructionApplication.SubGuaranteeType;

            double gtax, surcharge;
            if (guranteeType == ADVANCEPAYMENT)
            {
                gtax = guranteeOption.AdvanceGuranteeTax;
                surcharge = guranteeOption.AdvanceSurCharge;

            }
            else if (guranteeType == PERFORMANCE)
            {
                gtax = guranteeOption.PerformanceTax;
                surcharge = guranteeOption.PerformanceSurCharge;
            }
            else if (guranteeType == MAINTENANCE)
            {
                gtax = guranteeOption.MaintenanceTax;
                surcharge = guranteeOption.MaintenanceSurCharge;
            }
            else
            {
                gtax = guranteeOption.SpecialRequestTax;
                surcharge = guranteeOption.SpecialRequestSurCharge;
            }
            if (guranteeSubType != FIRSTDEMAND)
            {
                surcharge = 0;
            }

            double duration = GetDuration(constructionApplication);

            double basicPrice = guranteeValue * gtax * duration / 1200.00;
            double surchargePrice = basicPrice * surcharge / 100.00;
            double tax = (basicPrice + surchargePrice) * 5.00 / 100.00 > 2.5 ? (basicPrice + surchargePrice) * 5.00 / 100.00 : 2.50;
            double finalPrice = basicPrice + surchargePrice + tax > 52.50 ? (basicPrice + surchargePrice + tax) : 52.50;
            finalPrice = Math.Round(finalPrice, 1);
            if (finalPrice != constructionApplication.ApplicationDepositAmount)
            {
                if (constructionApplication.Tags != null && !constructionApplication.Tags.Contains("CompanyExcel"))
                {
                    return false;
                }
                
            }
            return true;
        }

        private double GetDuration(ConstructionApplication constructionApplication)
        {
            double durationDays = 0;
            durationDays += (constructionApplication.ExpirationOfTheGuarantee.Date.Year - constructionApplication.BeginningOfTheGuarantee.Date.Year) * 12;
            durationDays += constructionApplication.ExpirationOfTheGuarantee.Date.Month - constructionApplication.BeginningOfTheGuarantee.Date.Month;
            durationDays += constructionApplication.ExpirationOfTheGuarantee.Date.Day - constructionApplication.BeginningOfTheGuarantee.Date.Day >= 0 ? 1 : 0;
            return durationDays;
        }

        private bool ProjectFieldValidation(EntityBase arg)
        {
            ConstructionApplication constructionApplication = arg as ConstructionApplication;
            if (!ProjectMustFieldExist(constructionApplication))
            {
                return false;
            }
            return true;
        }
        private bool ProjectMustFieldExist(ConstructionApplication constructionApplication)
        {
            if (constructionApplication.ConstructionObject == null
                || constructionApplication.ProjectStreet == null
                || constructionApplication.ProjectPostalCode == null
                || constructionApplication.ProjectLocation == null
                || constructionApplication.ProjectCountry == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Fails only when a required field is missing and Tags is non-null without "CompanyExcel".
        /// A null Tags list, or one that contains that tag, lets an incomplete application through:
        /// for example, an application tagged CompanyExcel with no beneficiary name still passes.
        /// </summary>
        private bool ApplicationFieldValidation(EntityBase arg)
        {
            ConstructionApplication constructionApplication = arg as ConstructionApplication;
            if (!ApplicationMustFieldsExist(constructionApplication))
            {
                if (constructionApplication.Tags != null && !constructionApplication.Tags.Contains("CompanyExcel"))
                { 
                    return false;
                }
                
            }
            return true;
        }
        /// <summary>
        /// Returns false as soon as any listed field is missing. The guarantee type and
        /// sub-guarantee type are required in all four language variants (De, En, Fr, It), and the
        /// certificate language must be set. For GuaranteeAmount only zero counts as missing, so a
        /// negative amount passes this check.
        /// </summary>
        private bool ApplicationMustFieldsExist(ConstructionApplication constructionApplication)
        {
            if (NullOrEmptyCheck(constructionApplication.ApplicationId)
                || NullOrEmptyCheck(constructionApplication.ApplicationName)
                || NullOrEmptyCheck(constructionApplication.CompanyCountry)
                || NullOrEmptyCheck(constructionApplication.BeneficiaryName)
                || constructionApplication.GuaranteeAmount == 0
                
                || NullOrEmptyCheck(constructionApplication.CompanyStreet)
                || NullOrEmptyCheck(constructionApplication.CompanyLocation)

                || NullOrEmptyCheck(constructionApplication.GuaranteeTypeDe)
                || NullOrEmptyCheck(constructionApplication.GuaranteeTypeEn)
                || NullOrEmptyCheck(constructionApplication.GuaranteeTypeFr)
                || NullOrEmptyCheck(constructionApplication.GuaranteeTypeIt)

                || NullOrEmptyCheck(constructionApplication.SubGuaranteeTypeEn)
                || NullOrEmptyCheck(constructionApplication.SubGuaranteeTypeDe)
                || NullOrEmptyCheck(constructionApplication.SubGuaranteeTypeFr)
                || NullOrEmptyCheck(constructionApplication.SubGuaranteeTypeIt)

                || NullOrEmptyCheck(constructionApplication.CertificateLanguage)
                )
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Treats null and "" as empty; a string of spaces counts as filled.
        /// </summary>
        private bool NullOrEmptyCheck(string value)
        {
            if(value == null || value == "")
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// For an entity that is not a ConstructionApplication, the rules are skipped and the
        /// result carries no errors.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }

    }
}
