/*
 * Validates a Connection that links an SLPCWorkflow parent to a WorkflowInstence child. The
 * constructor stores the repository, logger and security context and registers six
 * FluentValidation rules behind an exact-type guard, and IsSatisfiedby runs them through Validate.
 * The rules require a user id, the expected parent and child entity names, differing ids, both
 * entities present in the repository, and no identical stored connection.
 */
using FluentValidation;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.SLPC;
using Selise.Ecap.Entity;
using Selise.Ecap.Infrastructure;
using Selise.Ecap.TagValidator;
namespace TagValidators.TagBasedValidators.PRIVALIO
{
    public class WorkflowInstencesOfSLPCWrokflow : Selise.Ecap.TagValidator.ITagSpecificValidator
    {
        public readonly Selise.Ecap.TagValidator.IValidationRepository validationRepository;
        public readonly Selise.Ecap.Infrastructure.ISimpleLogger ecapLogger;
        public readonly Selise.Ecap.Infrastructure.SecurityContext siteToken;
        public WorkflowInstencesOfSLPCWrokflow(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.siteToken = siteToken;
            this.ecapLogger= ecapLogger;
            this.validationRepository = validationRepository;
            // GetType equality gives these rules only to objects whose runtime type is exactly
            // Connection, which is why the as Connection casts in the predicates below yield
            // non-null values; any other entity passes with no failures.
            When(model => model.GetType() == typeof(Connection), () =>
            {
                // Each RuleFor is a separate rule with a single Must, so StopOnFirstFailure
                // governs only that one chain. Failures are reported under the property named in
                // RuleFor, even when the predicate reads other fields of the connection.
                RuleFor(model => ((Connection)model).ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
                RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsParentChildNameValid).WithMessage("ParentName or ChildName is invalid for this Tag");
                RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(NotSameId).WithMessage("Parent and child id are same");
                RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(SLPCWorkflowExist).WithMessage("There is no SLPCWorkflow for this parent id");
                RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(IsWorkflowInstenceExist).WithMessage("There is no WorkflowInstence for this child id");
                // The predicate passes the parent name and id and the child name and id to the
                // repository, which decides whether such a link already exists.
                RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(NotBeConnected).WithMessage("Connection already exists");
            });
        }
        private bool NotSameId(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            return connection.ParentEntityID!=connection.ChildEntityID;
        }
        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            return connection.ParentEntityName == "SLPCWorkflow" && connection.ChildEntityName =="WorkflowInstence";
        }
        /// <summary>
        /// The arguments are ignored; the result depends only on the injected security context
        /// having a non-null UserId.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null;
        }
        private bool SLPCWorkflowExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            // The repository result is cast directly to SLPCWorkflow, and the rule passes only
            // when the lookup by ParentEntityID under the SLPCWorkflow name returns an object.
            var SLPCWorkflow = (SLPCWorkflow)validationRepository.GetFullItemById(connection.ParentEntityID, "SLPCWorkflow", typeof(SLPCWorkflow));
            return SLPCWorkflow != null;
        }
        private bool IsWorkflowInstenceExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            var WorkflowInstence = (Selise.AppSuite.DataDefination.Core.Workflow.WorkflowInstence)validationRepository.GetFullItemById(connection.ChildEntityID, "WorkflowInstence", typeof(Selise.AppSuite.DataDefination.Core.Workflow.WorkflowInstence));
            return WorkflowInstence != null;
        }
        private bool NotBeConnected(EntityBase arg1, string arg2)
        {
            var parentId = arg1 as Connection;
            return !validationRepository.IsConnectionExists(parentId.ParentEntityName, parentId.ParentEntityID, parentId.ChildEntityName, parentId.ChildEntityID);
        }
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Selise.Ecap.Entity.EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
