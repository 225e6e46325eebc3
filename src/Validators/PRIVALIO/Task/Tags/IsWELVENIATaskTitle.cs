/*
 * Checks only the Title of an SLPCTask, using the same three ordered Title checks and message keys
 * as the full task validator, stopped at the first failure. The rule applies only when the runtime
 * type is exactly SLPCTask, and IsSatisfiedby runs it and returns the result.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Ecap.Entities.PrimaryEntities.SLPC.Task;
using Dalsalix.Ecap.GraphQL.Entity;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;

namespace TagValidators.TagBasedValidators.PRIVALIO.Task
{
    public class IsWELVENIATaskTitle : ITagSpecificValidator<SLPCTask>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;
        public IsWELVENIATaskTitle(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;
            When(model => model.GetType() == typeof(SLPCTask), () =>
            {
                // A Title that passes IsValid but fails the next check returns only
                // ERR_MSG_MIN_LENGTH_FOUR, and the last check is then skipped.
                RuleFor(p => p.Title).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsLengthMinFour).WithMessage("ERR_MSG_MIN_LENGTH_FOUR").Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");
            });
        }

        private bool IsLoginUser(EntityBase arg1, string arg2) => siteToken.GetSecurityContext().UserId != null;
        public override ValidationResult IsSatisfiedby(SLPCTask entity)
        {
            return this.Validate(entity);
        }
    }
}
