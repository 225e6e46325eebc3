/*
 * Validates an SnSignature: the constructor registers a current-user check and required-string
 * checks on four properties, and IsSatisfiedby runs them through Validate. The rules apply only
 * when the runtime type is exactly SnSignature, so subclass instances get no checks.
 */
using Dalsalix.Ecap.Entity;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.SLSN;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.TagValidator;
using FluentValidation;
using FluentValidation.Results;
using TagValidators.MigratedFromWorkflow;
namespace TagValidators.TagBasedValidators.OBTADEX
{
	public class IsASnSignature : ITagSpecificValidator<SnSignature>
	{
		private readonly IValidationRepository validationRepository;
		private readonly ISimpleLogger ecapLogger;
		private readonly SecurityContext siteToken;

		public IsASnSignature(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
		{
			this.validationRepository = validationRepository;
			this.ecapLogger = ecapLogger;
			this.siteToken = siteToken;
			When((SnSignature model) => model.GetType() == typeof(SnSignature), delegate
			{
				// The ItemId value is never inspected; this rule only attaches the login check to
				// that property.
				RuleFor((SnSignature model) => model.ItemId).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser)
					.WithMessage("You are not logged in user");

				// StopOnFirstFailure means a missing value reports only ERR_MSG_REQUIRED, never
				// ERR_MSG_STRING as well.
				RuleFor((SnSignature p) => p.SnAppBasketId).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid)
					.WithMessage("ERR_MSG_REQUIRED")
					.Must(ValidatorHelpers.IsString)
					.WithMessage("ERR_MSG_STRING");

				RuleFor((SnSignature p) => p.SnApplicationId).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid)
					.WithMessage("ERR_MSG_REQUIRED")
					.Must(ValidatorHelpers.IsString)
					.WithMessage("ERR_MSG_STRING");

				// FileId's required check uses IsValidGuid instead of IsValid, but still reports
				// ERR_MSG_REQUIRED.
				RuleFor((SnSignature p) => p.FileId).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidGuid)
					.WithMessage("ERR_MSG_REQUIRED")
					.Must(ValidatorHelpers.IsString)
					.WithMessage("ERR_MSG_STRING");

				RuleFor((SnSignature p) => p.Status).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid)
					.WithMessage("ERR_MSG_REQUIRED")
					.Must(ValidatorHelpers.IsString)
					.WithMessage("ERR_MSG_STRING");
			});
		}

		public override ValidationResult IsSatisfiedby(SnSignature entity)
		{
			return Validate(entity);
		}

		/// <summary>
		/// Both arguments are ignored; the result depends only on whether the injected context has
		/// a UserId when Validate runs.
		/// </summary>
		private bool IsLoginUser(EntityBase arg1, string arg2)
		{
			return siteToken.UserId != null;
		}
	}
}
