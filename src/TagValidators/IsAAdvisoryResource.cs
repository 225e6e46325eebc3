/*
 * Validates an AdvisoryResource: the constructor registers one conditional rule group, and
 * IsSatisfiedby runs FluentValidation's Validate over it. The group requires a logged-in user,
 * checks Type and ProductId as required, and checks Description and Url only when they are
 * present.
 */
using FluentValidation;
using Selise.Ecap.Entities.PrimaryEntities.SLSN;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;

namespace TagValidators
{
	public class IsAAdvisoryResource : ITagSpecificValidator<AdvisoryResource>
	{
		readonly IValidationRepository validationRepository;
		readonly ISecurityContextProvider siteToken;
		public IsAAdvisoryResource(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
		{
			this.validationRepository = validationRepository;
			this.siteToken = siteToken;
			// The rules apply only when the runtime type is exactly AdvisoryResource, so a derived
			// type skips all of them.
			When(model => model.GetType() == typeof(AdvisoryResource), ads);
		}


		/// <summary>
		/// Both arguments are ignored; the result depends only on whether the security context's
		/// UserId is null.
		/// </summary>
		private bool IsLoginUser(EntityBase arg1, string arg2)
		{
			return siteToken.GetSecurityContext().UserId == null ? false : true;
		}
		public override FluentValidation.Results.ValidationResult IsSatisfiedby(AdvisoryResource entity)
		{
			return this.Validate(entity);
		}

		void ads()
		{
			// This is a separate rule, so the login error is reported alongside any of Type's own
			// errors.
			RuleFor(model => model.Type).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("YOU_ARE_NOT_LOGGED_IN");
			// StopOnFirstFailure means a Type failing IsValid reports only ERR_MSG_REQUIRED.
			RuleFor(p => p.Type).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING").Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE");
			RuleFor(p => p.ProductId).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING").Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_GUID_STRING");
			// The When condition skips a null or empty Description, making it optional.
			RuleFor(p => p.Description).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING").Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE").When(p => !string.IsNullOrEmpty(p.Description));
			RuleFor(p => p.Url).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING").Must(ValidatorHelpers.IsValidSiteUrl).WithMessage("ERR_MSG_SITE_URL").When(p => !string.IsNullOrEmpty(p.Url));
		}

	}
}
