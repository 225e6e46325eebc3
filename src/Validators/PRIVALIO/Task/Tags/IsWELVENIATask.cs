/*
 * Validates an SLPCTask by registering FluentValidation rules for its fields in the constructor
 * and then running them through IsSatisfiedby, which returns the FluentValidation result. Each
 * field's checks run in order and stop at the first failure, so a field reports at most one
 * message key. The whole rule set sits behind an exact runtime-type check, and two optional text
 * fields are checked only when they hold text.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Ecap.Entities.PrimaryEntities.SLPC.Task;
using Dalsalix.Ecap.GraphQL.Entity;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators.TagBasedValidators.PRIVALIO.Task
{
    public class IsWELVENIATask : ITagSpecificValidator<SLPCTask>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;
        public IsWELVENIATask(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;
            // The comparison is by exact type, so an object whose runtime type derives from
            // SLPCTask skips every rule below and validates with no failures.
            When(model => model.GetType() == typeof(SLPCTask), () =>
            {
                // Because of StopOnFirstFailure, a Title that fails IsValid reports only
                // ERR_MSG_REQUIRED, and the two length checks run only after it passes.
                RuleFor(p => p.Title).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsLengthMinFour).WithMessage("ERR_MSG_MIN_LENGTH_FOUR").Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");
                RuleFor(p => p.StartDate).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_INVALID_DATE");
                RuleFor(p => p.EndDate).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_INVALID_DATE");
                RuleFor(p => p.Priority).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsLengthMaxTen).WithMessage("ERR_MSG_MAX_LENGTH_TEN");
                RuleFor(p => p.Status).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");
                RuleFor(p => p.Organizer).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_INVALID_ID");
                // The trailing When covers every check in this rule, so a null or empty category
                // is accepted without any message.
                RuleFor(p => p.RelatedToCategory).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY").When(p => !string.IsNullOrEmpty(p.RelatedToCategory));
                // A null or empty Description skips both length checks, so the field is optional,
                // while a non-empty value must pass both.
                RuleFor(p => p.Description).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsLengthMinFour).WithMessage("ERR_MSG_MIN_LENGTH_FOUR").Must(ValidatorHelpers.IsLengthMaxTwoFifty).WithMessage("ERR_MSG_MAX_LENGTH_TWO_FIFTY").When(p => !string.IsNullOrEmpty(p.Description));
                RuleFor(p => p.Team).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidArray).WithMessage("ERR_MSG_ARRAY").Must(ValidatorHelpers.IsValidGuidArray).WithMessage("ERR_MSG_GUID_ARRAY");
                RuleFor(p => p.ResponsiblePerson).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_INVALID_ID");
                RuleFor(p => p.ResponsiblePersonName).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");
                RuleFor(p => p.TaskTags).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidArray).WithMessage("ERR_MSG_ARRAY").Must(ValidatorHelpers.IsValidStringArrayOfLengthTen).WithMessage("ERR_MSG_STRING_ARRAY_LENGTH_TEN");
            });
        }

        /// <summary>
        /// Ignores both arguments and returns true only when the current security context has a
        /// non-null UserId.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2) => siteToken.GetSecurityContext().UserId != null;
        public override ValidationResult IsSatisfiedby(SLPCTask entity)
        {
            // Returns the failures from all the rules set up in the constructor; a result with no
            // errors means the task passed.
            return this.Validate(entity);
        }
    }
}
