/*
 * Checks a SnPlanning entity against FluentValidation rules that the constructor declares once;
 * IsSatisfiedby later runs them by passing the entity to the base Validate. Required text and id
 * fields are first checked for presence and then for format or length. The numeric count fields
 * are checked only when they hold a number rather than NaN. Each rule chain stops at its first
 * failing check and reports only that message key.
 */
using Dalsalix.Ecap.TagValidator;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities;
using Dalsalix.Ecap.Infrastructure;
using FluentValidation;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators
{
  public class IsASnPlanning : ITagSpecificValidator<SnPlanning>
  {
    private readonly IValidationRepository validationRepository;
    private readonly ISimpleLogger ecapLogger;
    /// <summary>
    /// Read only by IsLoginUser, which looks at its UserId.
    /// </summary>
    private readonly SecurityContext siteToken;

    public IsASnPlanning(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
    {
      this.validationRepository = validationRepository;
      this.ecapLogger = ecapLogger;
      this.siteToken = siteToken;
      
      // The check is an exact type match, so an instance of a type derived from SnPlanning skips
      // every rule below and validates with no errors.
      When(model => model.GetType() == typeof(SnPlanning), () =>
      {
        // Month is checked only for presence; no range or format rule follows.
        RuleFor(p => p.Month).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED");
        // Because the chain stops on first failure, an empty Year reports only ERR_MSG_REQUIRED
        // and is never passed to the date check.
        RuleFor(p => p.Year).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_INVALID_DATE");
        // The checks run in this order: presence, then minimum four, then maximum fifty. A
        // three-character name stops at ERR_MSG_MIN_LENGTH_FOUR, and the maximum-length check
        // never runs.
        RuleFor(p => p.AdvisorName).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsLengthMinFour).WithMessage("ERR_MSG_MIN_LENGTH_FOUR").Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");
        // The id must first be present; only then is it checked as a Guid, which gives
        // ERR_MSG_INVALID_ID on failure.
        RuleFor(p => p.AdvisorId).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_INVALID_ID");
        RuleFor(p => p.BranchName).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsLengthMinFour).WithMessage("ERR_MSG_MIN_LENGTH_FOUR").Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");
        RuleFor(p => p.BranchId).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_INVALID_ID");
        // NaN stands for a value that was not supplied, so the whole chain is skipped and an
        // absent count is not an error. A supplied value is checked as an integer first, then for
        // sign, then against the eight-digit limit.
        When(p => !double.IsNaN(p.MeetingNo), () => { RuleFor(p => p.MeetingNo).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidInt).WithMessage("ERR_MSG_INT").Must(ValidatorHelpers.IsPositiveIntValue).WithMessage("ERR_MSG_POSITIVE_NUMBER").Must(ValidatorHelpers.IsPositiveIntValue).WithMessage("ERR_MSG_POSITIVE_NUMBER").Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT"); });
        // Same pattern as MeetingNo: NaN skips the chain, and any other value runs the integer,
        // sign and eight-digit checks in that order.
        When(p => !double.IsNaN(p.PFA), () => { RuleFor(p => p.PFA).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidInt).WithMessage("ERR_MSG_INT").Must(ValidatorHelpers.IsPositiveIntValue).WithMessage("ERR_MSG_POSITIVE_NUMBER").Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT"); });
        When(p => !double.IsNaN(p.ContractNo), () => { RuleFor(p => p.ContractNo).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidInt).WithMessage("ERR_MSG_INT").Must(ValidatorHelpers.IsPositiveIntValue).WithMessage("ERR_MSG_POSITIVE_NUMBER").Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT"); });
        When(p => !double.IsNaN(p.Unit), () => { RuleFor(p => p.Unit).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidInt).WithMessage("ERR_MSG_INT").Must(ValidatorHelpers.IsPositiveIntValue).WithMessage("ERR_MSG_POSITIVE_NUMBER").Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT"); });
        When(p => !double.IsNaN(p.MeetingNoResult), () => { RuleFor(p => p.MeetingNoResult).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidInt).WithMessage("ERR_MSG_INT").Must(ValidatorHelpers.IsPositiveIntValue).WithMessage("ERR_MSG_POSITIVE_NUMBER").Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT"); });
        When(p => !double.IsNaN(p.PFAResult), () => { RuleFor(p => p.PFAResult).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidInt).WithMessage("ERR_MSG_INT").Must(ValidatorHelpers.IsPositiveIntValue).WithMessage("ERR_MSG_POSITIVE_NUMBER").Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT"); });
        When(p => !double.IsNaN(p.MeetingNoResult), () => { RuleFor(p => p.MeetingNoResult).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidInt).WithMessage("ERR_MSG_INT").Must(ValidatorHelpers.IsPositiveIntValue).WithMessage("ERR_MSG_POSITIVE_NUMBER").Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT"); });
        When(p => !double.IsNaN(p.UnitResult), () => { RuleFor(p => p.UnitResult).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidInt).WithMessage("ERR_MSG_INT").Must(ValidatorHelpers.IsPositiveIntValue).WithMessage("ERR_MSG_POSITIVE_NUMBER").Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT"); });
      });
    }

    /// <summary>
    /// Returns true when the security context carries a UserId; the entity and string arguments are
    /// not read.
    /// </summary>
    private bool IsLoginUser(Dalsalix.AppSuite.DataDefination.Core.IEntity arg1, string arg2)
    {
      return this.siteToken.UserId != null;
    }

    /// <summary>
    /// Returns the result of the rules declared in the constructor, with its collected failures, so
    /// callers inspect IsValid and Errors.
    /// </summary>
    public override FluentValidation.Results.ValidationResult IsSatisfiedby(SnPlanning entity)
    {
      return base.Validate(entity);
    }
  }
}
