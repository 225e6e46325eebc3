/*
 * Validates a Connection whose parent is an SLPCWorkflow. When the entity's runtime type is
 * exactly Connection, three rules run independently. The security context must carry a user id,
 * and the ParentEntityID must resolve to a stored SLPCWorkflow through the validation repository.
 * The repository must also report no existing connection with the same parent and child names and
 * ids. Other entity types get no rules, and IsSatisfiedby returns the validation result.
 */
using FluentValidation;
using FluentValidation.Results;
using Selise.Ecap.Infrastructure;
using Selise.Ecap.TagValidator;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.SLPC;
using Selise.AppSuite.DataDefination.Core.Workflow;
using Selise.Ecap.Entity;

namespace TagValidators.TagBasedValidators.PRIVALIO
{
    public class SLPCWorkflowOfWorkflowPathDefined : ITagSpecificValidator
    {
        private readonly SecurityContext siteToken;
        private readonly ISimpleLogger ecapLogger;
        private readonly IValidationRepository validationRepository;

        public SLPCWorkflowOfWorkflowPathDefined(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.siteToken = siteToken;
            this.ecapLogger = ecapLogger;
            this.validationRepository = validationRepository;

            // The exact type comparison keeps the casts inside the rules from ever seeing another
            // entity type.
            When(model => model.GetType() == typeof(Connection),
               () =>
               {
                   RuleFor(model => ((Connection)model).ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                       .Must(IsLoginUser).WithMessage("You are not LoggedIn user");

                   RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                       .Must(SLPCWorkflowExist).WithMessage("There is no SLPCWorkflow for this parent id");

                   RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(NotBeConnected).WithMessage("Connection already exists");

               }
           );
        }

        /// <summary>
        /// Rejects duplicates by asking the repository about the exact parent name and id plus
        /// child name and id, then negating its answer. A true result from IsConnectionExists
        /// therefore fails the rule with "Connection already exists". The ParentEntityID passed as
        /// the second argument is not used on its own.
        /// </summary>
        private bool NotBeConnected(EntityBase arg1, string arg2)
        {
            Connection connection = arg1 as Connection;

            return !validationRepository.IsConnectionExists(connection.ParentEntityName, connection.ParentEntityID, connection.ChildEntityName, connection.ChildEntityID);
        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null;
        }

        private bool SLPCWorkflowExist(EntityBase arg1)
        {
            Connection connection = arg1 as Connection;

            // The parent is fetched under the name SLPCWorkflow by ParentEntityID, and a null
            // result fails the rule.
            SLPCWorkflow docu = (SLPCWorkflow)validationRepository.GetFullItemById(connection.ParentEntityID, "SLPCWorkflow", typeof(SLPCWorkflow));
            return docu != null;

        }


        /// <summary>
        /// Checks that the ChildEntityID resolves to a stored WorkflowPathDefined, treating a null
        /// lookup as absent.
        /// </summary>
        private bool WorkflowPathDefinedExist(EntityBase arg1)
        {
            Connection connection = arg1 as Connection;


            WorkflowPathDefined workflowPathDefined = (WorkflowPathDefined)validationRepository.GetFullItemById(connection.ChildEntityID, "WorkflowPathDefined", typeof(WorkflowPathDefined));

            return workflowPathDefined != null;

        }

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
