/*
 * Validates a request to link a Person parent to a NetworkPartner child through a Connection. All
 * rules sit inside a When block that applies only when the entity's runtime type is exactly
 * Connection, so any other entity passes with no errors. Six separate rules then check that the
 * security context has a user id, that no such connection exists yet, that the names are Person
 * and NetworkPartner, that the ids differ, and that both records can be loaded. Each failing rule
 * adds its own message, and IsSatisfiedby runs them all.
 */
using FluentValidation;
using FluentValidation.Results;
using Selise.Ecap.Entities.PrimaryEntities.PlatformDataService;
using Selise.Ecap.Entities.PrimaryEntities.SAA;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;

namespace TagValidators
{
    public class NetworkPartnerOfPerson : ITagSpecificValidator
    {
        private readonly ISecurityContextProvider siteToken;
        private readonly IValidationRepository validationRepository;
        public NetworkPartnerOfPerson(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.siteToken = siteToken;
            this.validationRepository = validationRepository;
            // The exact-type test is what makes the casts in the rule selectors below hold; an
            // instance of a subclass of Connection skips every rule.
            When(model => model.GetType() == typeof(Connection), () =>
            {
                RuleFor(model => ((Connection)model).ParentEntityID)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(IsLoginUser)
                    .WithMessage("You are not LoggedIn user");

                RuleFor(model => ((Connection)model).ParentEntityID)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(IsConnectionAlreadyExist)
                    .WithMessage("Connection already exists");

                RuleFor(model => ((Connection)model).ParentEntityID)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(IsParentChildNameValid)
                    .WithMessage("ParentName or ChildName is invalid for this Tag");

                RuleFor(model => (Connection)model)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(NotSameId)
                    .WithMessage("Parent and child id are same");

                RuleFor(model => ((Connection)model).ChildEntityID)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(IsNetworkPartnerExist)
                    .WithMessage("NetworkPartner Must exist");

                RuleFor(model => ((Connection)model).ParentEntityID)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(IsPersonExist)
                    .WithMessage("Person Must exist");
            });
        }
        private bool NotSameId(EntityBase arg1)
        {
            Connection connection = arg1 as Connection;
            // Compares the id strings by value: ParentEntityID "p1" with ChildEntityID "p1" fails,
            // while "p1" with "p2" passes.
            return connection.ParentEntityID != connection.ChildEntityID;
        }
        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            Connection connection = arg1 as Connection;
            // Exact, case-sensitive match in a fixed direction, so a parent name of "person"
            // fails, as does NetworkPartner as parent with Person as child.
            return connection.ParentEntityName == "Person" && connection.ChildEntityName == "NetworkPartner";
        }
        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            Connection connection = arg1 as Connection;
            // Negated so the rule passes only when the repository finds no connection with the
            // same names and ids; repeating an identical request fails with "Connection already
            // exists".
            return
                !validationRepository.IsConnectionExists(connection.ParentEntityName, connection.ParentEntityID, connection.ChildEntityName, connection.ChildEntityID);

        }
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            // Ignores the connection and only checks that the current security context carries a
            // user id.
            return siteToken.GetSecurityContext().UserId != null;
        }

        private bool IsNetworkPartnerExist(EntityBase arg1, string arg2)
        {
            Connection connection = arg1 as Connection;
            // The loaded item must be a NetworkPartner: a null result or an object of another type
            // makes the as-cast yield null and fails the rule.
            return validationRepository.GetFullItemById(connection.ChildEntityID, "NetworkPartner", typeof(NetworkPartner)) as NetworkPartner != null;
        }
        private bool IsPersonExist(EntityBase arg1, string arg2)
        {
            Connection connection = arg1 as Connection;
            return validationRepository.GetFullItemById(connection.ParentEntityID, "Person", typeof(Person)) as Person != null;
        }
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return base.Validate(entity);
        }
    }
}
