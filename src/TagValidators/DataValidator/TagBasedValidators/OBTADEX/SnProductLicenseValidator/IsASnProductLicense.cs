/*
 * Checks a SnProductLicense: a signed-in user must be present, and the license name and key must
 * pass the shared required and string checks. The constructor declares the rules once, and
 * IsSatisfiedby runs them and returns every failure in one ValidationResult.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.OBTADEX;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.TagValidator;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators.TagBasedValidators.OBTADEX
{
    public class IsASnProductLicense : ITagSpecificValidator<SnProductLicense>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public IsASnProductLicense(IValidationRepository validationRepository, ISimpleLogger ecapLogger,
           SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
            // Rules apply only when the runtime type is exactly SnProductLicense, so an instance
            // of a derived type has no rule run and comes back valid.
            When(model => model.GetType() == typeof(SnProductLicense), () =>
            {
                RuleFor(model => model.ItemId).Cascade(CascadeMode.StopOnFirstFailure)
                     .Must(IsLoginUser).WithMessage("You are not logged in user");

                // StopOnFirstFailure means a name that fails IsValid yields only ERR_MSG_REQUIRED,
                // never ERR_MSG_STRING as well.
                RuleFor(p => p.LicenseName).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING");

                RuleFor(p => p.LicenseKey).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING");
            });
        }

        /// <summary>
        /// Ignores both arguments; the result depends only on the SecurityContext given to the
        /// constructor.
        /// </summary>
        bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null;
        }

        public override ValidationResult IsSatisfiedby(SnProductLicense entity)
        {
            //Specify the model and the rule for this model
            return Validate(entity);
        }
    }
}
