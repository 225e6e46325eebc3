/*
 * Validates a Connection that makes a Person (parent) the owner of an SLPCWorkflow (child). When
 * the entity is exactly a Connection, the constructor registers rules, in this order: a logged-in
 * user, the Person-to-SLPCWorkflow name pair, distinct ids, an existing parent Person, a check
 * tied to the child workflow, and no duplicate connection. IsSatisfiedby runs them through
 * Validate and returns the combined result.
 */
using FluentValidation;
using Selise.Ecap.Entities.PrimaryEntities.PlatformDataService;
using Selise.Ecap.Entities.PrimaryEntities.SLPC;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;

namespace TagValidators
{
    public partial class OwnerOfSLPCWorkflow: ITagSpecificValidator
    {
        private readonly ISecurityContextProvider siteToken;
        private readonly IValidationRepository validationRepository;

        public OwnerOfSLPCWorkflow(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.siteToken = siteToken;
            this.validationRepository = validationRepository;
            // Exact type equality, so other types and subclasses get no checks. The casts in the
            // helpers depend on this guard.
            this.When(model => model.GetType() == typeof(Connection), () =>
            {
                // Keyed on ChildEntityID, but IsLoginUser ignores it and looks only at the
                // security context's UserId.
                this.RuleFor(model => ((Connection)model).ChildEntityID).Cascade(CascadeMode.Stop).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
                this.RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.Stop).Must(IsParentChildNameValid).WithMessage("ParentName or ChildName is invalid for this Tag");
                this.RuleFor(model => ((Connection)model)).Cascade(CascadeMode.Stop).Must(NotSameId).WithMessage("Parent and child id are same");
                this.RuleFor(model => ((Connection)model)).Cascade(CascadeMode.Stop).Must(PersonExist).WithMessage("There is no person for this parent id");
                this.RuleFor(model => ((Connection)model)).Cascade(CascadeMode.Stop).Must(SLPCWorkflowExist).WithMessage("There is no SLPCWorkflow for this child id");
                // Registered last, after the existence checks, so its message follows theirs in
                // the result.
                this.RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.Stop).Must(NotBeConnected).WithMessage("Connection already exists");
            });
        }
        /// <summary>
        /// Plain string equality, so "w1" against "w1" fails, while "w1" against "W1" passes.
        /// </summary>
        private bool NotSameId(EntityBase arg1)
        {
            Connection connectionEntity = arg1 as Connection;
            if (connectionEntity.ParentEntityID == connectionEntity.ChildEntityID) return false;
            return true;
        }
        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            Connection entity = arg1 as Connection;
            if (entity.ParentEntityName == "Person" && entity.ChildEntityName=="SLPCWorkflow")
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Returns true only when the repository finds no connection with these names and ids, so a
        /// repeated link fails.
        /// </summary>
        private bool NotBeConnected(EntityBase arg1, string arg2)
        {
            Connection entity = arg1 as Connection;
            bool connectionExists = this.validationRepository.IsConnectionExists(
                entity.ParentEntityName,
                entity.ParentEntityID,
                entity.ChildEntityName,
                entity.ChildEntityID
            );
            return !connectionExists;
        }
        /// <summary>
        /// Only a null UserId fails, so an empty string counts as logged in here.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            var user = this.siteToken.GetSecurityContext().UserId;
            if (user is null) return false;
            return true;
        }

        /// <summary>
        /// Uses a direct cast, so a non-Connection would throw rather than give null. A missing
        /// Person, or a result that is not a Person, fails the rule.
        /// </summary>
        private bool PersonExist(EntityBase arg1)
        {
            var Person = this.validationRepository.GetFullItemById(((Connection)arg1).ParentEntityID, "Person", typeof(Person)) as Person;
            if (Person is null) return false;
            return true;
        }
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return this.Validate(entity);
        }
    }
}
