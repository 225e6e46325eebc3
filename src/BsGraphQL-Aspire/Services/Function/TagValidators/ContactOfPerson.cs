/*
 * Validates a Connection whose parent is a Person and whose child is a Contact. The constructor
 * stores the repository and security-context provider and declares six rules. IsSatisfiedby later
 * evaluates those rules against one entity. The rules call the repository to find duplicates and
 * to load both ends by id. They read the security context for a user id and compare the names and
 * ids held on the connection itself.
 */
using Fluentvalidation = FluentValidation;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.Infrastructure;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Entities.PrimaryEntities.SLSN;
using Selise.Ecap.Entities.PrimaryEntities.PlatformDataService;
using FluentValidation;

namespace TagValidators
{
    /// <summary>
    /// The entity passed in must be a Connection, since every rule expression and predicate casts
    /// to it.
    /// </summary>
    public class ContactOfPerson : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;
        public ContactOfPerson(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;

            // Unlike the other rules, this one ignores the entity and fails whenever the current
            // context has no user id.
            RuleFor(model => (Connection)model)
            .Cascade(Fluentvalidation.CascadeMode.StopOnFirstFailure)
            .Must(IsLoginUser)
            .WithMessage("YOU_ARE_NOT_LOGGED_IN");

            // The predicate gets the connection as arg1 and ParentEntityID as arg2, but only arg1
            // is used.
            RuleFor(model => ((Connection)model).ParentEntityID)
            .Cascade(Fluentvalidation.CascadeMode.StopOnFirstFailure)
            .Must(IsConnectionAlreadyExist)
            .WithMessage("CONNECTION_ALREADY_EXIST");

            RuleFor(model => ((Connection)model).ParentEntityID)
            .Cascade(Fluentvalidation.CascadeMode.StopOnFirstFailure)
            .Must(IsParentChildNameValid)
            .WithMessage("PARENTNAME_OR_CHILDNAME_INVALID");

            RuleFor(model => (Connection)model)
            .Cascade(Fluentvalidation.CascadeMode.StopOnFirstFailure)
            .Must(NotSameId)
            .WithMessage("PARENT_AND_CHILD_ID_SAME");

            RuleFor(model => (Connection)model)
            .Cascade(Fluentvalidation.CascadeMode.StopOnFirstFailure)
            .Must(ChildExist)
            .WithMessage("CHILD_DOES_NOT_EXIST");

            RuleFor(model => (Connection)model)
            .Cascade(Fluentvalidation.CascadeMode.StopOnFirstFailure)
            .Must(ParentExist)
            .WithMessage("PARENT_DOES_NOT_EXIST");
        }

        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            Connection connection = arg1 as Connection;
            // Both names must match exactly; for example "Person" with "Contact" passes, while
            // "Contact" with "Person" fails.
            return connection.ParentEntityName == "Person" && connection.ChildEntityName == "Contact";
        }

        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            Connection connection = arg1 as Connection;
            // The repository is asked about this exact parent name, parent id, child name and
            // child id. A hit makes the predicate false and yields CONNECTION_ALREADY_EXIST.
            return !validationRepository.IsConnectionExists(connection.ParentEntityName, connection.ParentEntityID, connection.ChildEntityName, connection.ChildEntityID);
        }

        private bool NotSameId(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            // This blocks a record from being linked to itself; equal ids produce
            // PARENT_AND_CHILD_ID_SAME.
            return (connection.ParentEntityID != connection.ChildEntityID);
        }

        private bool IsLoginUser(EntityBase arg1)
        {
            var securityContext = siteToken.GetSecurityContext();
            return !(securityContext.UserId == null);
        }

        private bool ChildExist(EntityBase arg1)
        {
            Connection connection              = arg1 as Connection;
            // The child id is looked up as a Contact, and the rule fails when the repository
            // returns null.
            var        childItem               = (Contact)validationRepository.GetFullItemById(connection.ChildEntityID, "Contact", typeof(Contact));
            return !(childItem == null);
        }

        private bool ParentExist(EntityBase arg1)
        {
            Connection connection              = arg1 as Connection;
            // The parent id is resolved as a Person record; a null result produces
            // PARENT_DOES_NOT_EXIST.
            var        parentItem              = (Person)validationRepository.GetFullItemById(connection.ParentEntityID, "Person", typeof(Person));
            return !(parentItem == null);
        }
        public override Fluentvalidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            // All registered rules are applied, and their failures are gathered into a single
            // ValidationResult for the caller.
            return this.Validate(entity);
        }
    }
}
