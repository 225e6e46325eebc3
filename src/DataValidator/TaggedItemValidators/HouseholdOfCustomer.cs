/*
 * Checks that a Connection entity may link one Person to another Person. The constructor registers
 * six rules through the inherited RuleFor, and IsSatisfiedby runs all of them via Validate and
 * returns every failure message at once. The rules require a logged-in caller and no existing link
 * with the same four values in the validation repository. They also require "Person" on both ends,
 * two different IDs, and both IDs found as Person items. The entity must be a Connection, since
 * the rule selectors cast it directly.
 */
using FluentValidation;
using Dalsalix.Ecap.Entities.PrimaryEntities.PlatformDataService;
using Dalsalix.Ecap.GraphQL.Entity;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;

namespace TagValidators
{
    public class HouseholdOfCustomer : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;
        public HouseholdOfCustomer(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;

            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsLoginUser).WithMessage("YOU_ARE_NOT_LOGGED_IN");

            // Two-argument Must: arg1 is the whole entity and arg2 the selected ParentEntityID,
            // which the predicate ignores.
            RuleFor(model => (model as Connection).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsConnectionAlreadyExist).WithMessage("CONNECTION_ALREADY_EXIST");

            RuleFor(model => (model as Connection).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsParentChildNameValid).WithMessage("PARENTNAME_OR_CHILDNAME_INVALID");

            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(NotSameId).WithMessage("PARENT_AND_CHILD_ID_SAME");

            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ChildExist).WithMessage("CHILD_DOES_NOT_EXIST");

            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ParentExist).WithMessage("PARENT_DOES_NOT_EXIST");

        }
        /// <summary>
        /// Both names must be exactly "Person", case-sensitive.
        /// </summary>
        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            return connection.ParentEntityName == "Person" && connection.ChildEntityName == "Person";
        }

        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            return !validationRepository.IsConnectionExists(connection.ParentEntityName, connection.ParentEntityID, connection.ChildEntityName, connection.ChildEntityID);
        }
        /// <summary>
        /// With both ends of type Person, this check is what rejects a Person linked to itself.
        /// </summary>
        private bool NotSameId(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            return connection.ParentEntityID != connection.ChildEntityID ? true : false;
        }

        private bool IsLoginUser(EntityBase arg1)
        {
            return siteToken.GetSecurityContext().UserId != null;
        }
        /// <summary>
        /// Loads the child with type name "Person", the same lookup ParentExist does with the
        /// parent ID; a null result fails.
        /// </summary>
        private bool ChildExist(EntityBase arg1)
        {
            var result = (Person)validationRepository.GetFullItemById((arg1 as Connection).ChildEntityID, "Person", typeof(Person));
            return result != null ? true : false;
        }
        private bool ParentExist(EntityBase arg1)
        {
            var result = (Person)validationRepository.GetFullItemById((arg1 as Connection).ParentEntityID, "Person", typeof(Person));
            return result != null ? true : false;
        }
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            var result = Validate(entity);
            return result;
        }
    }
}
