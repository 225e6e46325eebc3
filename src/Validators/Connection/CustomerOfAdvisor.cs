/*
 * Checks a Connection between two Person records, one as parent and one as child, before it is
 * accepted. The constructor registers the rules in order: login, no duplicate, both names Person,
 * distinct ids, child found, parent found. Each failing rule adds its own message code, and
 * IsSatisfiedby hands the entity to Validate.
 */
using FluentValidation;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;
using MainPerson = Selise.Ecap.Entities.PrimaryEntities.PlatformDataService.Person;
namespace TagValidators
{

    public class CustomerOfAdvisor : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;

        private readonly ISecurityContextProvider siteToken;

        public CustomerOfAdvisor(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;

            RuleFor(model => (Connection)model).Cascade(CascadeMode.Stop).Must(IsLoginUser)
            .WithMessage("YOU_ARE_NOT_LOGGED_IN");

            // The rule targets ParentEntityID, so the two-argument Must passes the whole entity
            // first and that property's value second. The check reads all four parent and child
            // fields from the entity.
            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.Stop).Must(IsConnectionAlreadyExist).WithMessage("CONNECTION_ALREADY_EXIST");
            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.Stop).Must(IsParentChildNameValid)
            .WithMessage("PARENTNAME_OR_CHILDNAME_INVALID");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.Stop).Must(NotSameId).WithMessage("PARENT_AND_CHILD_ID_SAME");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.Stop).Must(ChildExist).WithMessage("CHILD_DOES_NOT_EXIST");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.Stop).Must(ParentExist).WithMessage("PARENT_DOES_NOT_EXIST");
        }

        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            Connection connection = arg1 as Connection;
            // Because both names are Person, the names check alone cannot keep a person from being
            // linked to themselves; the NotSameId rule covers that case.
            return connection.ParentEntityName == "Person" && connection.ChildEntityName == "Person";
        }

        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            Connection connection = arg1 as Connection;
            return !validationRepository.IsConnectionExists(connection.ParentEntityName, (string) connection.ParentEntityID, connection.ChildEntityName, (string) connection.ChildEntityID);
        }

        private bool NotSameId(EntityBase arg1)
        {
            Connection connection = arg1 as Connection;
            return connection.ParentEntityID != connection.ChildEntityID;
        }

        private bool IsLoginUser(EntityBase arg1)
        {
            // Passes only when the security context carries a non-null UserId; no other field of
            // the context is checked.
            return siteToken.GetSecurityContext().UserId != null;
        }

        private bool ChildExist(EntityBase arg1)
        {
            Connection connection = arg1 as Connection;
            // Child and parent are both loaded as Person items by their own ids, so ChildExist and
            // ParentExist differ only in which id they pass.
            return (MainPerson)validationRepository.GetFullItemById(connection.ChildEntityID, "Person", typeof(MainPerson)) != null;
        }

        private bool ParentExist(EntityBase arg1)
        {
            Connection connection = arg1 as Connection;
            return (MainPerson)validationRepository.GetFullItemById(connection.ParentEntityID, "Person", typeof(MainPerson)) != null;
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
