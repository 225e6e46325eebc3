/*
 * Checks a Connection whose parent is an SnProductWorkflowPath and whose child is a
 * WorkflowPathDefined. The constructor registers six FluentValidation rules, and IsSatisfiedby
 * runs all of them through base.Validate. Each rule has only one Must, so StopOnFirstFailure never
 * skips a later rule, and every failing rule adds its own message to the result. The rules check
 * that the caller is logged in, that no such connection exists yet, that both type names match,
 * that the two ids differ, and that the injected IValidationRepository can find both ends.
 */
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.SLSN;
using Selise.AppSuite.DataDefination.Core.Workflow;
using Selise.Ecap.Entity;
using Selise.Ecap.Entity.MetaData;
using Selise.Ecap.Infrastructure;
using Selise.Ecap.TagValidator;
using FluentValidation;
using FluentValidation.Internal;

namespace TagValidators.TagBasedValidators.OBTADEX
{
    public class WorkflowPathDefinedOfSnProductWorkflowPath : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public WorkflowPathDefinedOfSnProductWorkflowPath(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
         
  // Reads only the injected security context and ignores the model, so it gives the same answer
  // for every entity this instance validates.
  RuleFor(model => ((Connection)model)).Cascade(CascadeMode.StopOnFirstFailure).Must((model) => IsLoginUser(model)).WithMessage("You are not LoggedIn user");

            // Passes only when the repository finds no connection with these parent and child type
            // names and ids, so an existing link fails with the message below. The selected
            // ParentEntityID value is passed in as arg2 but never read.
            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must((model, arg2) => IsConnectionAlreadyExist(model, arg2))
                .WithMessage("Connection already exists");

            // The names must equal the short class names exactly, with case-sensitive comparison,
            // so a name with its namespace in front fails.
            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must((model, arg2) => IsParentChildNameValid(model, arg2))
                .WithMessage("ParentName or ChildName is invalid for this Tag");

            // The ids are compared as strings by ordinal value, so "a1" and "A1" count as
            // different and the rule passes.
            RuleFor(model => ((Connection)model)).Cascade(CascadeMode.StopOnFirstFailure).Must((model) => NotSameId(model))
                .WithMessage("Parent and child id are same");

            // ChildExist looks up ChildEntityID under the WorkflowPathDefined class name. A null
            // lookup result fails the rule, and so does an item that the as-cast turns into null.
            RuleFor(model => ((Connection)model)).Cascade(CascadeMode.StopOnFirstFailure).Must((model) => ChildExist(model))
                .WithMessage("Child does not exist with given ChildId");

            RuleFor(model => ((Connection)model)).Cascade(CascadeMode.StopOnFirstFailure).Must((model) => ParentExist(model))
                .WithMessage("Parent does not exist with given ParentId");
        }

        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            if (connection.ParentEntityName != typeof(SnProductWorkflowPath).Name)
                return false;
            if (connection.ChildEntityName != typeof(Selise.AppSuite.DataDefination.Core.Workflow.WorkflowPathDefined).Name)
                return false;
            return true;
        }

        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            var isConnectionExist = validationRepository.IsConnectionExists(
                                                                    parentTypeName: connection.ParentEntityName,
                                                                    parentId: connection.ParentEntityID,
                                                                    childTypeName: connection.ChildEntityName,
                                                                    childId: connection.ChildEntityID);
            if (isConnectionExist) return false;
            return true;
        }

        private bool NotSameId(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            return connection.ParentEntityID!=connection.ChildEntityID;
        }

        private bool IsLoginUser(EntityBase arg1)
        {
            if (siteToken.UserId != null)
                return true;
            return false;
        }

        private bool ChildExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            
            var node = validationRepository.GetFullItemById(
                                                                        id: connection.ChildEntityID,
                                                                        className: typeof(Selise.AppSuite.DataDefination.Core.Workflow.WorkflowPathDefined).Name,
                                                                        prototype: typeof(Selise.AppSuite.DataDefination.Core.Workflow.WorkflowPathDefined)) as Selise.AppSuite.DataDefination.Core.Workflow.WorkflowPathDefined;
            if (node != null)
                return true;
            return false;
        }

        private bool ParentExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            
            var node = validationRepository.GetFullItemById(
                                                                        id: connection.ParentEntityID,
                                                                        className: typeof(SnProductWorkflowPath).Name,
                                                                        prototype: typeof(SnProductWorkflowPath)) as SnProductWorkflowPath;
            if (node != null)
                return true;
            return false;
        }

       
        /// <summary>
        /// Runs every rule registered in the constructor against the entity and returns all the
        /// failures together; an empty Errors list means the connection passed.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return base.Validate(entity);
        }
    }
}
