/*
 * Validates a ConstructionApplication entity through three independent FluentValidation rules that
 * apply only when the validated object's runtime type is exactly ConstructionApplication. Each
 * rule wraps one predicate: a minimum deposit amount, a set of required application fields and a
 * set of required project fields. The predicates only read the entity and return true or false;
 * FluentValidation turns each false into the message attached to that rule. IsSatisfiedby does not
 * run these rules and returns an empty result.
 */
using FluentValidation;
using FluentValidation.Results;
using Newtonsoft.Json.Linq;
using Dalsalix.AppSuite.DataDefination.Core;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.TagValidator;
using System;
using System.Linq.Expressions;

namespace TagValidators.TagBasedValidators.Rentador
{
    public class GCApplication : ITagSpecificValidator
    {
        private readonly SecurityContext siteToken;
        private readonly ISimpleLogger ecapLogger;
        private readonly IValidationRepository validationRepository;

        public GCApplication(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.siteToken = siteToken;
            this.ecapLogger = ecapLogger;
            this.validationRepository = validationRepository;
            // The exact type comparison leaves subclasses out, and it is what makes the as-casts
            // in the predicates below yield a non-null ConstructionApplication.
            When(model => model.GetType() == typeof(ConstructionApplication), applicationRules);
        }
        private bool projectFieldValidation(IEntity arg)
        {
            ConstructionApplication constructionApplication = arg as ConstructionApplication;
            if (!projectMustFieldExist(constructionApplication))
                return false;
            return true;
        }
        /// <summary>
        /// Fails if the construction object or any of the four project address parts is null; only
        /// null counts as missing here.
        /// </summary>
        private bool projectMustFieldExist(ConstructionApplication constructionApplication)
        {
            if (constructionApplication.ConstructionObject == null || constructionApplication.ProjectStreet == null
                || constructionApplication.ProjectPostalCode == null || constructionApplication.ProjectLocation == null
                || constructionApplication.ProjectCountry == null)
                return false;
            return true;
        }
        private bool applicationFieldValidation(IEntity arg)
        {
            ConstructionApplication constructionApplication = arg as ConstructionApplication;
            if (!applicationMustFieldsExist(constructionApplication))
                return false;
            return true;
        }
        /// <summary>
        /// Every listed field must be non-null and the guarantee amount must be nonzero, so a
        /// GuaranteeAmount of 0 is treated like a missing field while a negative amount passes this
        /// check.
        /// </summary>
        private bool applicationMustFieldsExist(ConstructionApplication constructionApplication)
        {
            if (constructionApplication.ApplicationId == null || constructionApplication.ApplicationName == null
                || constructionApplication.CompanyCountry == null
                || constructionApplication.BeneficiaryName == null || constructionApplication.GuaranteeAmount == 0
                || constructionApplication.CompanyStreet == null || constructionApplication.CompanyLocation == null
                || constructionApplication.GuaranteeTypeDe == null || constructionApplication.GuaranteeTypeEn == null
                || constructionApplication.GuaranteeTypeFr == null || constructionApplication.SubGuaranteeTypeEn == null
                || constructionApplication.SubGuaranteeTypeDe == null || constructionApplication.SubGuaranteeTypeFr == null
                || constructionApplication.CertificateLanguage == null
                )
                return false;
            return true;
        }
        private bool applicationValidation(IEntity arg)
        {
            ConstructionApplication constructionApplication = arg as ConstructionApplication;
            // The deposit is converted to int before the comparison. Example: a deposit of 49
            // fails the rule and 50 passes.
            int depositAmount = System.Convert.ToInt32(constructionApplication.ApplicationDepositAmount);
            if (depositAmount < 50)
                return false;
            return true;
        }
        /// <summary>
        /// Returns a ValidationResult with no errors, which FluentValidation reports as valid; the
        /// rules registered in the constructor are not run here.
        /// </summary>
        public override ValidationResult IsSatisfiedby(IEntity entity)
        {
            return new ValidationResult();
        }
        private void applicationRules()
        {
            // Each RuleFor is a separate rule, so all three predicates run and each can add its
            // own message, in this order; the cascade setting only affects the single Must inside
            // each rule.
            RuleFor(model => (ConstructionApplication)model).Cascade(CascadeMode.StopOnFirstFailure).
                Must(applicationValidation).WithMessage("Validation Failed :Application deposit amount can't be less than 50");
            RuleFor(model => (ConstructionApplication)model).Cascade(CascadeMode.StopOnFirstFailure).
                Must(applicationFieldValidation).WithMessage("Application mandatory field error");
            RuleFor(model => (ConstructionApplication)model).Cascade(CascadeMode.StopOnFirstFailure).
                Must(projectFieldValidation).WithMessage("Project mandatory field error");
        }
    }
}
