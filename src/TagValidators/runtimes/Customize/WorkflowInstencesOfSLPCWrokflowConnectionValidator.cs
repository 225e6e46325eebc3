/*
 * Validates a Connection entity that links an SLPCWorkflow parent to a WorkflowInstence child,
 * registering FluentValidation rules in the constructor that IsSatisfiedby runs through Validate.
 * The rules check that a user is logged in, that the parent and child entity names match exactly,
 * that the two ids differ, and, through the repository, that the pair is not already connected.
 * Each rule stops at its own first failure.
 */
using FluentValidation;
using FluentValidation.Results;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;
using System.Linq.Expressions;

namespace TagValidators
{
    public partial class WorkflowInstencesOfSLPCWrokflow : ITagSpecificValidator
    {
        public readonly IValidationRepository validationRepository;
        public readonly ISecurityContextProvider siteToken;
        public WorkflowInstencesOfSLPCWrokflow(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.siteToken = siteToken;
            this.validationRepository = validationRepository;

            // All of these rules sit under this type check, so entities other than Connection get
            // none of them, and the casts in the rule methods always receive a Connection.
            this.When(model => model.GetType() == typeof(Connection), () =>
            {
                // Must passes the model and ChildEntityID, but IsLoginUser uses neither; it only
                // checks that the current security context has a user id.
                RuleFor(model => ((Connection)model).ChildEntityID).Cascade(CascadeMode.Stop).Must(IsLoginUser!).WithMessage("You are not LoggedIn user");
                RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.Stop).Must(IsParentChildNameValid!).WithMessage("ParentName or ChildName is invalid for this Tag");
                RuleFor(model => ((Connection)model)).Cascade(CascadeMode.Stop).Must(NotSameId).WithMessage("Parent and child id are same");
                RuleFor(model => ((Connection)model)).Cascade(CascadeMode.Stop).Must(SLPCWorkflowExist).WithMessage("There is no SLPCWorkflow for this parent id");
                RuleFor(model => ((Connection)model)).Cascade(CascadeMode.Stop).Must(IsWorkflowInstenceExist).WithMessage("There is no WorkflowInstence for this child id");
                RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.Stop).Must(NotBeConnected!).WithMessage("Connection already exists");
            });
        }
        private bool NotSameId(EntityBase arg1)
        {
            Connection conn = arg1 as Connection;

            // The ids are compared as values, so the rule fails only when the parent and child ids
            // are identical.
            return conn.ParentEntityID != conn.ChildEntityID;
        }

        /// <summary>
        /// Both entity names must match exactly, including case. The ParentEntityID value passed in
        /// is not used.
        /// </summary>
        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            return connection.ParentEntityName == "SLPCWorkflow" && connection.ChildEntityName == "WorkflowInstence";
        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.GetSecurityContext().UserId != null;
        }


        /// <summary>
        /// The rule fails when the repository already holds a connection with the same parent name,
        /// parent id, child name and child id.
        /// </summary>
        private bool NotBeConnected(EntityBase arg1, string arg2)
        {
            Connection conn = arg1 as Connection;

            return !validationRepository.IsConnectionExists(conn.ParentEntityName, conn.ParentEntityID, conn.ChildEntityName, conn.ChildEntityID);
        }

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
