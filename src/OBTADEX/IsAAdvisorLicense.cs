/*
 * Validates an AdvisorLicense with FluentValidation rules set up in the constructor, and
 * IsSatisfiedby returns the result of running them. No rule here has a When condition, so
 * LicenseId, LicenseName and IssueDate are checked on every validation, including when they are
 * null or empty.
 */
using FluentValidation;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.OBTADEX;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.TagValidator;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators.TagBasedValidators.OBTADEX
{
    public class IsAAdvisorLicense : ITagSpecificValidator<AdvisorLicense>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public IsAAdvisorLicense(IValidationRepository validationRepository
        , ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // Rules run only for objects whose runtime type is exactly AdvisorLicense, not for
            // subclasses.
            When(model => model.GetType() == typeof(AdvisorLicense), () =>
            {
				 // LicenseId and LicenseName share the ERR_MSG_REQUIRED key, so the failure's
				 // property name, not its message, tells which field failed.
				 RuleFor(p => p.LicenseId).Cascade(CascadeMode.StopOnFirstFailure)
				.Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED");
				 RuleFor(p => p.LicenseName).Cascade(CascadeMode.StopOnFirstFailure)
				.Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED");
				 RuleFor(p => p.IssueDate).Cascade(CascadeMode.StopOnFirstFailure)
				.Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_INVALID_DATE");
				 RuleFor(p => p.IssueDate).Cascade(CascadeMode.StopOnFirstFailure)
				.Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_INVALID_DATE");
            });

        }

        /// <summary>
        /// Returns true only when the security context's UserId is non-null. Both arguments are
        /// ignored.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null;
        }

         /// <summary>
         /// Runs the constructor's rules on entity and returns the collected result.
         /// </summary>
         public override FluentValidation.Results.ValidationResult IsSatisfiedby(AdvisorLicense entity)
        {
            return Validate(entity);
        }
    }
}
