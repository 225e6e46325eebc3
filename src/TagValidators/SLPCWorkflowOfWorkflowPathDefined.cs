/*
 * Validates a Connection whose parent is an SLPCWorkflow. It requires a user id in the security
 * context, applies SLPCWorkflowExist to the whole connection, and rejects a pair the repository
 * already reports as connected. The three rules run independently, so one call to IsSatisfiedby
 * can report several failures.
 */
using FluentValidation;
using FluentValidation.Results;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;

namespace TagValidators
{
    public partial class SLPCWorkflowOfWorkflowPathDefined : ITagSpecificValidator
    {
        private readonly ISecurityContextProvider siteToken;
        private readonly IValidationRepository validationRepository;

        public SLPCWorkflowOfWorkflowPathDefined(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.siteToken = siteToken;
            this.validationRepository = validationRepository;
            When(model => model.GetType() == typeof(Connection), () =>
            {
                RuleFor(model => ((Connection)model).ChildEntityID)
                .Cascade(CascadeMode.Stop).Must(IsLoginUser).WithMessage("You are not LoggedIn user");


                 RuleFor(model => ((Connection)model)).Cascade(CascadeMode.Stop)
                .Must(SLPCWorkflowExist).WithMessage("There is no SLPCWorkflow for this parent id");
                // The rule is attached to ParentEntityID only so that a failure is reported under
                // that property; the check itself uses both names and both ids of the connection.
                RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.Stop)
                .Must(NotBeConnected).WithMessage("Connection already exists");
            });

        }
        /// <summary>
        /// Passes when the repository finds no existing link for this exact parent name, parent id,
        /// child name and child id, so a second identical connection is refused.
        /// </summary>
        private bool NotBeConnected(EntityBase arg1, string arg2)
        {
            var obj = arg1 as Connection;
            return !validationRepository.IsConnectionExists(obj.ParentEntityName, obj.ParentEntityID, obj.ChildEntityName, obj.ChildEntityID);
        }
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
