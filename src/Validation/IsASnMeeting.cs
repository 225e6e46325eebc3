/*
 * Validates SnMeeting entities with FluentValidation rules that the constructor builds and
 * IsSatisfiedby runs. All rules sit inside a When block that applies only when the runtime type is
 * exactly SnMeeting, so an instance of a subclass gets none of these rules. Each property chain
 * stops at its first failing check, so at most one message key is reported per property. Type,
 * CustomerName, AdvisorId and Date must pass IsValid, and the other fields are checked only when
 * non-empty or non-null.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Ecap.Entities.PrimaryEntities.OBTADEX;
using Dalsalix.Ecap.GraphQL.Entity;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;
namespace TagValidators
{
    public class IsASnMeeting : ITagSpecificValidator<SnMeeting>
    {
        private readonly IValidationRepository validationRepository;
        /// <summary>
        /// Read only by IsLoginUser, which checks the current security context.
        /// </summary>
        private readonly ISecurityContextProvider siteToken;

        public IsASnMeeting(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;
            this.When(model => model.GetType() == typeof(SnMeeting), () =>
            {
                // The trailing When guards the whole chain, so a null or empty Status skips
                // IsString and produces no error.
                RuleFor(p => p.Status).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING").When(p => !string.IsNullOrEmpty(p.Status));

                RuleFor(p => p.Type).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING");

                // If IsValid fails, neither length check runs. A customer name that fails IsValid
                // yields only ERR_MSG_REQUIRED, not a length message as well.
                RuleFor(p => p.CustomerName).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsLengthMinFour).WithMessage("ERR_MSG_MIN_LENGTH_FOUR").Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");
               
                RuleFor(p => p.AdvisorId).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_INVALID_ID");

                // IsValidEmail runs only after IsString passes, and neither runs when Email is
                // null or empty.
                RuleFor(p => p.Email).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING").Must(ValidatorHelpers.IsValidEmail).WithMessage("ERR_MSG_EMAIL").When(p => !string.IsNullOrEmpty(p.Email));

                RuleFor(p => p.MeetingHeld).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING").When(p => !string.IsNullOrEmpty(p.MeetingHeld));

                RuleFor(p => p.MeetingNote).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING").When(p => !string.IsNullOrEmpty(p.MeetingNote));

                RuleFor(p => p.AdvisorName).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsLengthMinFour).WithMessage("ERR_MSG_MIN_LENGTH_FOUR").Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY").When(p => !string.IsNullOrEmpty(p.AdvisorName));

                RuleFor(p => p.Description).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsLengthMinFour).WithMessage("ERR_MSG_MIN_LENGTH_FOUR").When(p => !string.IsNullOrEmpty(p.Description));

                RuleFor(p => p.Date).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_INVALID_DATE");

                // A null FileIds is skipped entirely, but an empty array is still checked by
                // IsValidArray and then IsValidStringArray.
                RuleFor(p => p.FileIds).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidArray).WithMessage("ERR_MSG_ARRAY").Must(ValidatorHelpers.IsValidStringArray).WithMessage("ERR_MSG_STRING_ARRAY").When(p => p.FileIds != null);

                RuleFor(p => p.Contracts).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidArray).WithMessage("ERR_MSG_ARRAY").Must(ValidatorHelpers.IsValidStringArray).WithMessage("ERR_MSG_STRING_ARRAY").When(p => p.Contracts != null);

                RuleFor(p => p.Time).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING").When(p => !string.IsNullOrEmpty(p.Time));
            });
        }

        /// <summary>
        /// Returns true when the security context carries a UserId. Both parameters are ignored.
        /// </summary>
        bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.GetSecurityContext().UserId != null;
        }

        /// <summary>
        /// Runs the constructor's rules against entity, and the returned errors carry the message
        /// keys set above.
        /// </summary>
        public override ValidationResult IsSatisfiedby(SnMeeting entity)
        {
            return this.Validate(entity);
        }
    }
}
