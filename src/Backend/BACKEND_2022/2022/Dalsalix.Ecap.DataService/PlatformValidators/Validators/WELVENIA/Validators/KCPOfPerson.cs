/*
 * Checks a proposed Connection from one Person record to another. The constructor registers six
 * rules for exact Connection instances: sign-in, no duplicate link, both entity names, both
 * records present in the repository, and no self-link. IsSatisfiedby runs Validate, and each
 * failing rule adds its own message to the result.
 */
using FluentValidation;
using Dalsalix.Ecap.Entities.PrimaryEntities.PlatformDataService;
using Dalsalix.Ecap.GraphQL.Entity;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;

namespace TagValidators
{
    public class KCPOfPerson : ITagSpecificValidator
    {
        private readonly ISecurityContextProvider siteToken;
        private readonly IValidationRepository validationRepository;
        public KCPOfPerson(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.siteToken = siteToken;
            this.validationRepository = validationRepository;
            When(model => model.GetType() == typeof(Connection), () =>
            {
                // Unlike the other validators, this rule hangs on ChildEntityID, but IsLoginUser
                // ignores the value either way.
                RuleFor(model => ((Connection)model).ChildEntityID).Cascade(CascadeMode.Stop).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
                RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.Stop).Must(IsConnectionAlreadyExist).WithMessage("Connection already exists");
                RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.Stop).Must(IsParentChildNameValid).WithMessage("ParentName or ChildName is invalid for this Tag");
                RuleFor(model => (Connection)model).Cascade(CascadeMode.Stop).Must(ParentPersonExist).WithMessage("There is no person for this parent id");
                RuleFor(model => (Connection)model).Cascade(CascadeMode.Stop).Must(ChildPersonExist).WithMessage("There is no person for this child id");
                RuleFor(model => (Connection)model).Cascade(CascadeMode.Stop).Must(NotSameId).WithMessage("Parent and child id are same");

            });
        }
        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            var model = arg1 as Connection;
            // Both names must match "Person" exactly, case-sensitive, so a Person-to-Person link
            // passes, while "person" or any other entity name fails.
            return model.ParentEntityName == "Person" && model.ChildEntityName == "Person";
        }

        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            var model = arg1 as Connection;
            // Returns true only when the repository finds no connection with these four values, so
            // repeating an existing link fails with "Connection already exists".
            return !validationRepository.IsConnectionExists(model.ParentEntityName, model.ParentEntityID, model.ChildEntityName, model.ChildEntityID);
        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.GetSecurityContext().UserId == null ? false : true;
        }

        private bool ParentPersonExist(EntityBase arg1)
        {
            var model = arg1 as Connection;
            // A null lookup means there is no Person with that id, and the rule fails. A non-null
            // result that is not a Person would make the cast throw instead.
            return (Person)validationRepository.GetFullItemById(model.ParentEntityID, "Person", typeof(Person)) == null ? false : true;
        }

        private bool ChildPersonExist(EntityBase arg1)
        {
            var model = arg1 as Connection;
            return (Person)validationRepository.GetFullItemById(model.ChildEntityID, "Person", typeof(Person)) == null ? false : true;
        }

        private bool NotSameId(EntityBase arg1)
        {
            var model = arg1 as Connection;
            // This is a case-sensitive string comparison. Parent "A1" with child "A1" fails with
            // "Parent and child id are same", while "A1" with "a1" passes.
            return model.ParentEntityID != model.ChildEntityID;
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
