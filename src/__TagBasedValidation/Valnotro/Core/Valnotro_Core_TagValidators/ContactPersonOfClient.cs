/*
 * Validates a Connection that links a Client (the parent) to a Person (the child). The constructor
 * registers three rules, and IsSatisfiedby runs them through Validate. The first rule passes only
 * when the security context has a user id. The other two look up the parent id as a Client and the
 * child id as a Person in the validation repository, one repository call each per validation. Each
 * failing rule adds its message to the returned result.
 */
using FluentValidation;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Entities.PrimaryEntities.PlatformDataService;
using Selise.Ecap.Entities.PrimaryEntities.SmartCity;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.Infrastructure;
namespace TagValidators
{
    public class ContactPersonOfClient : ITagSpecificValidator<Connection>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISecurityContextProvider _siteToken;

        public ContactPersonOfClient(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            _validationRepository = validationRepository;
            _siteToken = siteToken;
            // The rule is attached to ChildEntityID only so it has a property to hang on;
            // IsLoginUser ignores both the model and this value.
            RuleFor(model => model.ChildEntityID)
            .Cascade(CascadeMode.Stop)
            .Must(IsLoginUser).WithMessage("You are not LoggedIn user");

            RuleFor(model => model)
            .Cascade(CascadeMode.Stop)
            .Must(ParentExist).WithMessage("There is no Client for this parent id (ContactPersonOfClient)");

            RuleFor(model => model)
            .Cascade(CascadeMode.Stop)
            .Must(ChildExist).WithMessage("There is no Contact Person for this child id (ContactPersonOfClient)");
        }
        private bool ChildExist(EntityBase arg1)
        {
            var model = arg1 as Connection;
            // Passes when the repository returns an item for the child id under the "Person" name;
            // a null result fails the rule with the contact-person message.
            return (Person)_validationRepository.GetFullItemById(model.ChildEntityID, "Person", typeof(Person)) != null;
        }

        private bool  ParentExist(EntityBase arg1)
        {
            var model = arg1 as Connection;
            return (Client)_validationRepository.GetFullItemById(model.ParentEntityID, "Client", typeof(Client)) != null;
        }

        private bool NotSameId(EntityBase arg1)
        {
            var model = arg1 as Connection;
            return model.ParentEntityID != model.ChildEntityID;
        }

        private bool IsNotNullOrEmpty(string arg)
        {
            return !string.IsNullOrEmpty(arg);
        }
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            // The result depends only on whether the current security context carries a non-null
            // UserId, so the rule gives the same answer for every Connection.
            return _siteToken.GetSecurityContext().UserId is not null;
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Connection entity)
        {
            return this.Validate(entity);
        }

    }
}
