/*
 * Checks only the Title of an SnTask, using the same required, minimum-length and maximum-length
 * chain as the full task validator. A caller can therefore validate the title on its own, and
 * IsSatisfiedby runs just this one rule.
 */
using FluentValidation;
using Selise.Ecap.Entities.PrimaryEntities.SLSN;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators
{
    public class IsASnTaskTitle : ITagSpecificValidator<SnTask>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;

        public IsASnTaskTitle(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;
            // As in the full validator, the title rule runs only for an exact SnTask runtime type;
            // derived types skip it.
            When(model => model.GetType() == typeof(SnTask), () =>
            {
                RuleFor(p => p.Title).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsLengthMinFour).WithMessage("ERR_MSG_MIN_LENGTH_FOUR").Must(ValidatorHelpers.IsLengthMaxHundred).WithMessage("ERR_MSG_MAX_LENGTH_ONE_HUNDRED");
            });
        }
        /// <summary>
        /// True when the current security context has a user id; both arguments are ignored.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return this.siteToken.GetSecurityContext().UserId != null;
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(SnTask entity)
        {
            return Validate(entity);
        }
    }
}
