/*
 * Validates a Connection by requiring a logged-in user and an existing WorkflowPathDefined whose
 * id is the connection's ParentEntityID. IsSatisfiedby runs the rules registered in the
 * constructor, and entities whose runtime type is not exactly Connection get no rules.
 */
using FluentValidation;
using Selise.Ecap.Entity;
using Selise.Ecap.Infrastructure;
using Selise.Ecap.TagValidator;
namespace TagValidators.TagBasedValidators.PRIVALIO
{
    public class WorkflowOfWorkflowPathDefined : Selise.Ecap.TagValidator.ITagSpecificValidator
    {
        public readonly Selise.Ecap.TagValidator.IValidationRepository validationRepository;
        public readonly Selise.Ecap.Infrastructure.ISimpleLogger ecapLogger;
        public readonly Selise.Ecap.Infrastructure.SecurityContext siteToken;
        public WorkflowOfWorkflowPathDefined(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.siteToken = siteToken;
            this.ecapLogger= ecapLogger;
            this.validationRepository = validationRepository;
            When(model => model.GetType() == typeof(Connection), () =>
            {
                // Both checks are chained on one rule with StopOnFirstFailure, so when no user id
                // is present the repository lookup is skipped. Both failures are reported against
                // ChildEntityID, even though the second check reads the parent id.
                RuleFor(model => ((Connection)model).ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user")
                    .Must((model, childEntityId) => WorkflowPathDefinedExist(model)).WithMessage("WorkflowPathDefined does not exist");
            });
        }
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null;
        }
        private bool WorkflowPathDefinedExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            // Only the parent's existence is tested here; the connection's entity names are not
            // examined.
            var WorkflowPathDefined = (Selise.AppSuite.DataDefination.Core.Workflow.WorkflowPathDefined)validationRepository.GetFullItemById(connection.ParentEntityID, "WorkflowPathDefined", typeof(Selise.AppSuite.DataDefination.Core.Workflow.WorkflowPathDefined));
            return WorkflowPathDefined != null;
        }
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Selise.Ecap.Entity.EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
