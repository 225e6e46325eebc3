/*
 * Validates a Tag: the constructor registers FluentValidation rules requiring a logged-in user and
 * a present, non-empty string Name, and IsSatisfiedby runs them and returns the result.
 */
using Dalsalix.Ecap.TagValidator;
using FluentValidation;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.OBTADEX;

namespace TagValidators.TagBasedValidators.OBTADEX
{
    internal class IsATag : ITagSpecificValidator<Tag>
    {
		private readonly IValidationRepository validationRepository;
		private readonly ISimpleLogger ecapLogger;
		private readonly SecurityContext siteToken;
        public IsATag(IValidationRepository validationRepository,
            ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
			this.siteToken = siteToken;
			// The type test is exact, so a subclass of Tag gets none of these rules.
			When(p => p.GetType() == typeof(Tag), () =>
            {
				// This is its own rule chain, so the Name checks below still run and report even
				// when the login check fails.
				RuleFor(model=> model.Name).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not logged in user");
				// StopOnFirstFailure reports at most one of these three messages.
				RuleFor(p => p.Name).Cascade(CascadeMode.StopOnFirstFailure).Must(MigratedFromWorkflow.ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(MigratedFromWorkflow.ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING").Must(MigratedFromWorkflow.ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE");
			});
        }
		private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            // Ignores both arguments and looks only at UserId.
            return siteToken.UserId != null ;
        }
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Tag entity)
        {
            return this.Validate(entity);
        }
    }
}
