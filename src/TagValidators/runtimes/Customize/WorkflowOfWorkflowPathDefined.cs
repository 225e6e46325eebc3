/*
 * Registers a single rule for Connection entities that requires a logged-in user, and runs it
 * through FluentValidation when IsSatisfiedby is called; no rule here applies to other entity
 * types.
 */
using FluentValidation;
using FluentValidation.Results;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;

namespace TagValidators
{
    public class WorkflowOfWorkflowPathDefined : ITagSpecificValidator
    {
        public readonly IValidationRepository validationRepository;
        public readonly ISecurityContextProvider siteToken;
        public WorkflowOfWorkflowPathDefined(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.siteToken = siteToken;
            this.validationRepository = validationRepository;

            this.When(model => model.GetType() == typeof(Connection), () =>
            {
                RuleFor(model => ((Connection)model).ChildEntityID).Cascade(CascadeMode.Stop).Must(IsLoginUser!).WithMessage("You are not LoggedIn user");
            });
        }
        /// <summary>
        /// This check ignores both arguments and passes whenever the security context has a
        /// non-null user id, so the ChildEntityID value itself is never inspected.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.GetSecurityContext().UserId != null;
        }

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
