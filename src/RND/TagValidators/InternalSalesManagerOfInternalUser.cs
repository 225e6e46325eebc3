/*
 * Checks a Connection being tagged as linking an internal sales manager (parent) to an internal
 * user (child). Rules registered in the constructor apply only when the runtime type is exactly
 * Connection, and IsSatisfiedby runs them through Validate. A valid Connection has a logged-in
 * caller and no existing link for the same pair. Both its entity names must be "Person", its two
 * IDs must differ, and both Person records must exist. Entities of other types produce a result
 * with no failures.
 */
using FluentValidation;
using FluentValidation.Results;
using Selise.Ecap.Entities.PrimaryEntities.PlatformDataService;
using Selise.Ecap.Framework;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;

namespace TagValidators
{
    public class InternalSalesManagerOfInternalUser : ITagSpecificValidator
    {
        private readonly ISecurityContextProvider siteToken;
        private readonly IValidationRepository validationRepository;
        public InternalSalesManagerOfInternalUser(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.siteToken = siteToken;
            this.validationRepository = validationRepository;
            // The exact type match means subclasses of Connection get none of these rules.
            When(model => model.GetType() == typeof(Connection), () =>
            {
                // ParentEntityID or ChildEntityID only labels the failure. Each predicate takes
                // the full Connection as its first argument and reads what it needs from there.
                RuleFor(model => (model as Connection).ParentEntityID).Cascade(CascadeMode.Stop).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
                RuleFor(model => (model as Connection).ParentEntityID).Cascade(CascadeMode.Stop).Must(IsConnectionAlreadyExist).WithMessage("Connection already exists");
                RuleFor(model => (model as Connection).ParentEntityID).Cascade(CascadeMode.Stop).Must(IsParentChildNameValid).WithMessage("ParentName or ChildName is invalid for this Tag");
                RuleFor(model => model as Connection).Cascade(CascadeMode.Stop).Must(NotSameId).WithMessage("Parent and child id are same");
                RuleFor(model => (model as Connection).ChildEntityID).Cascade(CascadeMode.Stop).Must(ChildExist).WithMessage("Internal User Must exist");
                RuleFor(model => (model as Connection).ParentEntityID).Cascade(CascadeMode.Stop).Must(ParentExist).WithMessage("Internal Sales Manager Must exist");
            });

        }

        private bool NotSameId(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            // Compares the two ID strings by value and case-sensitively, so IDs that differ only
            // in letter case count as different.
            return connection.ParentEntityID != connection.ChildEntityID;
        }

        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            return connection.ParentEntityName == "Person" && connection.ChildEntityName == "Person";
        }

        /// <summary>
        /// Returns the negation of IsConnectionExists, so the rule fails only when the same
        /// parent/child pair is already linked.
        /// </summary>
        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            return !validationRepository.IsConnectionExists(connection.ParentEntityName, connection.ParentEntityID, connection.ChildEntityName, connection.ChildEntityID);
        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.GetSecurityContext().UserId != null;
        }
        private bool ChildExist(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            // A null result from the lookup by child ID fails the rule with "Internal User Must
            // exist".
            var childPerson = (Person)validationRepository.GetFullItemById(connection.ChildEntityID, "Person", typeof(Person));
            return childPerson != null;
        }
        private bool ParentExist(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            var parentPerson = (Person)validationRepository.GetFullItemById(connection.ParentEntityID, "Person", typeof(Person));
            return parentPerson != null;
        }

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
