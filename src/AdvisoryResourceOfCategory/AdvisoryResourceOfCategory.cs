/*
 * Checks a Connection entity that links a Category parent to an AdvisoryResource child before it
 * is accepted. The constructor registers six FluentValidation rules. Their predicates read the
 * injected repository and security context only when validation runs. IsSatisfiedby runs every
 * rule and returns the collected errors, each carrying a message key.
 */
using FluentValidation;
using Selise.Ecap.Entities.PrimaryEntities.SLSN;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;

namespace TagValidators
{
    public class AdvisoryResourceOfCategory : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;

        public AdvisoryResourceOfCategory(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            // Rules run in registration order. Under FluentValidation's default cascade a failing
            // rule does not stop later ones, so one bad request can report several keys.
            RuleFor(model => (Connection)model)
               .Must(IsLoginUser).WithMessage("YOU_ARE_NOT_LOGGED_IN");

            // The ParentEntityID selector only gives the rule a target. The predicate ignores that
            // value and checks the whole Connection.
            RuleFor(model => ((Connection)model).ParentEntityID)
               .Must(IsConnectionAlreadyExist).WithMessage("CONNECTION_ALREADY_EXIST");
            RuleFor(model => ((Connection)model).ParentEntityID)
               .Must(IsParentChildNameValid).WithMessage("PARENTNAME_OR_CHILDNAME_INVALID");
            RuleFor(model => (Connection)model).Must(NotSameId).WithMessage("PARENT_AND_CHILD_ID_SAME");
            RuleFor(model => (Connection)model).Must(ChildExist).WithMessage("CHILD_DOES_NOT_EXIST");
            RuleFor(model => (Connection)model).Must(ParentExist).WithMessage("PARENT_DOES_NOT_EXIST");
            // The fields can be assigned after RuleFor because the predicates read them when
            // validation runs, not when they are registered.
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;
        }
        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            // The match is exact and case-sensitive. Parent "Category" with child
            // "AdvisoryResource" passes, while the reversed pair or "category" fails.
            return connection.ParentEntityName == "Category" && connection.ChildEntityName == "AdvisoryResource";

        }
        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            // Passes only when the repository reports no link with the same parent name, parent
            // id, child name and child id.
            return !validationRepository.IsConnectionExists(connection.ParentEntityName, connection.ParentEntityID, connection.ChildEntityName, connection.ChildEntityID);
        }
        private bool NotSameId(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            return connection.ParentEntityID != connection.ChildEntityID;
        }
        private bool IsLoginUser(EntityBase arg1)
        {
            return siteToken.GetSecurityContext().UserId != null;
        }
        private bool ChildExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            return (AdvisoryResource)validationRepository.GetFullItemById(connection.ChildEntityID, "AdvisoryResource", typeof(AdvisoryResource)) != null;
        }
        private bool ParentExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            return (Category)validationRepository.GetFullItemById(connection.ParentEntityID, "Category", typeof(Category)) != null;
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return base.Validate(entity);
        }
    }
}
