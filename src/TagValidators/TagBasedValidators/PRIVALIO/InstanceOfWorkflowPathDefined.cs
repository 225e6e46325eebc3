/*
 * Checks whether a Connection linking a WorkflowPathDefined parent to a
 * WorkflowPathDefinedInstance child may be created. The constructor registers six rules inside a
 * When guard that matches only entities whose runtime type is exactly Connection. IsSatisfiedby
 * returns the result of Validate. The predicates read the user id from the SecurityContext and
 * query the repository for both records and for an existing link.
 */
using Selise.Ecap.Infrastructure.Repository;
using Selise.Ecap.TagValidator;
using Selise.Ecap.Entity;
using FluentValidation;
using Selise.Ecap.Infrastructure;
using Selise.AppSuite.DataDefination.Core.Workflow;

namespace TagValidators.TagBasedValidators.PRIVALIO
{
    public class InstanceOfWorkflowPathDefined : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public InstanceOfWorkflowPathDefined(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
            base.When(model => model.GetType() == typeof(Connection), () =>
            {
                base.RuleFor(model => ((Connection)model).ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsLoginUser).WithMessage("You are not LoggedIn user");

                base.RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(IsParentChildNameValid).WithMessage("ParentName or ChildName is invalid for this Tag");

                base.RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(NotSameId).WithMessage("Parent and child id are same");

                // Here the two existence lookups are registered before the duplicate-link rule, so
                // their messages come before a duplicate message in the result.
                base.RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(WorkflowPathDefinedExist).WithMessage("WorkflowPathDefinedExist does not exist with ParentId");

                base.RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(WorkflowPathDefinedInstanceExist).WithMessage("WorkflowPathDefinedInstance does not exist with ChildId");


                base.RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(NotBeConnected).WithMessage("Connection already exists");
            });
        }

        private bool NotSameId(EntityBase arg1)
        {
            var req = arg1 as Connection;
            return req.ParentEntityID != req.ChildEntityID;
        }

        /// <summary>
        /// arg2 receives the selected ParentEntityID and is not read. Names must match exactly:
        /// "WorkflowPathDefined" as parent with "WorkflowPathDefinedInstance" as child passes, and
        /// the reverse pairing fails.
        /// </summary>
        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            var req = arg1 as Connection;
            return req.ParentEntityName == "WorkflowPathDefined" && req.ChildEntityName == "WorkflowPathDefinedInstance";
        }

        /// <summary>
        /// Negates IsConnectionExists over all four name and id values, so only an identical
        /// existing link makes this rule fail.
        /// </summary>
        private bool NotBeConnected(EntityBase arg1, string arg2)
        {
            var req = arg1 as Connection;
            return !validationRepository.IsConnectionExists(req.ParentEntityName, req.ParentEntityID, req.ChildEntityName, req.ChildEntityID);
        }

        /// <summary>
        /// Passes whenever SecurityContext.UserId is non-null. Neither the entity nor the
        /// ChildEntityID the rule selects is consulted.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null;
        }

        private bool WorkflowPathDefinedExist(EntityBase arg1)
        {
            var request = arg1 as Connection;
            // The variable is named tagDefinition, but it holds a WorkflowPathDefined fetched by
            // ParentEntityID. A null result fails the rule.
            var tagDefinition = (WorkflowPathDefined)validationRepository.GetFullItemById(request.ParentEntityID, "WorkflowPathDefined", typeof(WorkflowPathDefined));
            return tagDefinition != null;
        }

        private bool WorkflowPathDefinedInstanceExist(EntityBase arg1)
        {
            var request = arg1 as Connection;
            // Fetches the child by ChildEntityID under "WorkflowPathDefinedInstance", and a null
            // result fails the rule.
            var tagInstance = (WorkflowPathDefinedInstance)validationRepository.GetFullItemById(request.ChildEntityID, "WorkflowPathDefinedInstance", typeof(WorkflowPathDefinedInstance));
            return tagInstance != null;
        }

        /// <summary>
        /// Entry point for callers. It delegates to Validate, so the rules run only if the When
        /// guard matches.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
