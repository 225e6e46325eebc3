/*
 * Validates a Connection that links a WorkflowPathDefined parent to a WorkflowPathDefinedInstance
 * child. The constructor registers rules that apply only when the entity's runtime type is exactly
 * Connection, and IsSatisfiedby runs them through Validate and returns the combined result. The
 * rules require a user id in the security context, the right parent and child names, distinct ids,
 * existing parent and child records, and no matching connection already stored.
 */
using FluentValidation;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;

namespace TagValidators
{
    public partial class InstanceOfWorkflowPathDefined : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;

        public InstanceOfWorkflowPathDefined(
            IValidationRepository validationRepository,
            ISecurityContextProvider siteToken
            )
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;

            // The exact type comparison leaves out subclasses of Connection, and it is what makes
            // the unchecked casts inside each rule valid.
            When(model => model.GetType() == typeof(Connection),
                () =>
                {
                    // Each chain has only one Must, so StopOnFirstFailure never skips the other
                    // rules, and every failing rule adds its own message.
                    RuleFor(model => ((Connection)model).ChildEntityID)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(IsLoginUser).WithMessage("You are not LoggedIn user");

                    RuleFor(model => ((Connection)model).ParentEntityID)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(IsParentChildNameValid).WithMessage("ParentName or ChildName is invalid for this Tag");

                    RuleFor(model => ((Connection)model))
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(NotSameId).WithMessage("Parent and child id are same");

                    RuleFor(model => ((Connection)model))
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(WorkflowPathDefinedExist).WithMessage("WorkflowPathDefinedExist does not exist with ParentId");

                    RuleFor(model => ((Connection)model))
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(WorkflowPathDefinedInstanceExist).WithMessage("WorkflowPathDefinedInstance does not exist with ChildId");

                    RuleFor(model => ((Connection)model).ParentEntityID)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(NotBeConnected).WithMessage("Connection already exists");

                });
        }

        private bool NotSameId(EntityBase arg1)
        {
            Connection model = arg1 as Connection;
            return model.ParentEntityID != model.ChildEntityID;
        }
        /// <summary>
        /// arg1 is the whole model and arg2 is the ParentEntityID value, which is ignored. Only the
        /// two entity names are compared, by exact string equality.
        /// </summary>
        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            Connection model = arg1 as Connection;

            return model.ParentEntityName == "WorkflowPathDefined" && model.ChildEntityName == "WorkflowPathDefinedInstance";
        }
       
        /// <summary>
        /// Passes only when the repository finds no connection with these four values, so a second
        /// identical link fails.
        /// </summary>
        private bool NotBeConnected(EntityBase arg1, string arg2)
        {
            Connection model = arg1 as Connection;
            return !validationRepository.IsConnectionExists(model.ParentEntityName, model.ParentEntityID, model.ChildEntityName, model.ChildEntityID);
        }

        /// <summary>
        /// Ignores both arguments and passes only when the current security context has a non-null
        /// UserId.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.GetSecurityContext().UserId != null;
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity) => Validate(entity);
    }
}
