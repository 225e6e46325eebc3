/*
 * Checks a Partner entity against FluentValidation rules. The constructor registers the rules
 * once: a login check plus one chain per field. IsSatisfiedby runs them through Validate and
 * returns every collected failure. Name and MarketName are checked on every call. The other fields
 * are checked only when they hold a value. Each chain stops at its first failing check, so it adds
 * at most one message.
 */
using Dalsalix.Ecap.Entities.PrimaryEntities.OBTADEX;
using Dalsalix.Ecap.GraphQL.Entity;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;
using FluentValidation;
using FluentValidation.Results;

namespace TagValidators;

public class IsAPartner: ITagSpecificValidator<Partner>
{
	private readonly IValidationRepository validationRepository;
	/// <summary>
	/// Read by IsLoginUser on every validation, not at construction, so the login check reflects
	/// the security context at the time of the call.
	/// </summary>
	private readonly ISecurityContextProvider siteToken;

	public IsAPartner(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
	{
		this.validationRepository = validationRepository;
		this.siteToken = siteToken;
		// The exact type comparison means instances of any subclass of Partner skip every rule
		// below, which an "is" check would not do.
		When(
		   model => model.GetType() == typeof(Partner), () =>
		   {
			   // This chain is separate from the Name chain below, so a logged-out caller with a
			   // missing Name gets both YOU_ARE_NOT_LOGGED_IN and ERR_MSG_REQUIRED. The Name value
			   // itself plays no part in this check.
			   RuleFor(model => model.Name).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("YOU_ARE_NOT_LOGGED_IN");

			   // IsValid runs first, so the later checks only see values that passed it. The
			   // "other" check runs last, so it only sees names that passed every format and
			   // length check.
			   RuleFor(p => p.Name).Cascade(CascadeMode.StopOnFirstFailure)
				   .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
				   .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
				   .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
				   .Must(ValidatorHelpers.IsLengthMaxTwoFifty).WithMessage("ERR_MSG_MAX_LENGTH_TWO_FIFTY")
				   .Must(DataValidationHelper.IsStringValueNotOther).WithMessage("ERR_MSG_PARTNERNAME_CAN_NOT_BE_OTHER");

			   RuleFor(p => p.MarketName).Cascade(CascadeMode.StopOnFirstFailure)
				   .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
				   .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
				   .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE");

			   // The trailing When guards the whole chain. A null or empty Description passes,
			   // while a non-empty one must pass each check in order.
			   RuleFor(p => p.Description).Cascade(CascadeMode.StopOnFirstFailure)
				   .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
				   .Must(ValidatorHelpers.IsLengthMinFive).WithMessage("ERR_MSG_MIN_LENGTH_FIVE")
				   .Must(ValidatorHelpers.IsLengthMaxTwentyFiveHundred).WithMessage("ERR_MSG_MAX_LENGTH_TWENTY_FIVE_HUNDRED")
				   .When(p => !string.IsNullOrEmpty(p.Description));

			   RuleFor(p => p.PartnerUrl).Cascade(CascadeMode.StopOnFirstFailure)
				   .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
				   .Must(ValidatorHelpers.IsValidSiteUrl).WithMessage("ERR_MSG_SITE_URL")
				   .When(p => !string.IsNullOrEmpty(p.PartnerUrl));

			   RuleFor(p => p.Logo).Cascade(CascadeMode.StopOnFirstFailure)
				   .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
				   .Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_GUID_STRING")
				   .When(p => !string.IsNullOrEmpty(p.Logo));

			   RuleFor(p => p.Icon).Cascade(CascadeMode.StopOnFirstFailure)
				   .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
				   .Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_GUID_STRING")
				   .When(p => !string.IsNullOrEmpty(p.Icon));

			   // Here the guard is NaN rather than emptiness. A NaN value skips both checks, and
			   // any other value must pass IsValidInt before IsPositiveIntValue is tried.
			   RuleFor(p => p.TotalProducts).Cascade(CascadeMode.StopOnFirstFailure)
				   .Must(ValidatorHelpers.IsValidInt).WithMessage("ERR_MSG_INT")
				   .Must(ValidatorHelpers.IsPositiveIntValue).WithMessage("ERR_MSG_POSITIVE_NUMBER")
				   .When(p => !double.IsNaN(p.TotalProducts));

			   RuleFor(p => p.HelplineEmail).Cascade(CascadeMode.StopOnFirstFailure)
				   .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
				   .Must(ValidatorHelpers.isValidEmail).WithMessage("ERR_MSG_EMAIL")
				   .When(p => !string.IsNullOrEmpty(p.HelplineEmail));

			   RuleFor(p => p.HelplinePhone).Cascade(CascadeMode.StopOnFirstFailure)
				   .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
				   .Must(ValidatorHelpers.IsValidTelephoneNumber).WithMessage("ERR_MSG_INVALID_PHONE")
				   .When(p => !string.IsNullOrEmpty(p.HelplinePhone));

			   RuleFor(p => p.KeyAccountManagerDesignation).Cascade(CascadeMode.StopOnFirstFailure)
				   .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
				   .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
				   .When(p => !string.IsNullOrEmpty(p.KeyAccountManagerDesignation));

			   RuleFor(p => p.KeyAccountManagerEmail).Cascade(CascadeMode.StopOnFirstFailure)
				   .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
				   .Must(ValidatorHelpers.isValidEmail).WithMessage("ERR_MSG_EMAIL")
				   .When(p => !string.IsNullOrEmpty(p.KeyAccountManagerEmail));

			   RuleFor(p => p.KeyAccountManagerName).Cascade(CascadeMode.StopOnFirstFailure)
				   .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
				   .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
				   .When(p => !string.IsNullOrEmpty(p.KeyAccountManagerName));

			   RuleFor(p => p.KeyAccountManagerNumber).Cascade(CascadeMode.StopOnFirstFailure)
				   .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
				   .Must(ValidatorHelpers.IsValidTelephoneNumber).WithMessage("ERR_MSG_INVALID_PHONE")
				   .When(p => !string.IsNullOrEmpty(p.KeyAccountManagerNumber));
		   });
	}
	/// <summary>
	/// Uses the Must overload that receives the root entity and the property value, but ignores
	/// both. It returns true exactly when the current security context carries a non-null UserId.
	/// </summary>
	private bool IsLoginUser(EntityBase arg1, string arg2) => siteToken.GetSecurityContext().UserId!=null;

	/// <summary>
	/// The returned ValidationResult holds all failures from every chain, and IsValid is true only
	/// when none were added.
	/// </summary>
	public override ValidationResult IsSatisfiedby(Partner entity) => Validate(entity);
}
