/*
 * Validates a Connection that ties a Client (the parent) to a Person (the child), and applies its
 * rules only when the entity's runtime type is exactly Connection. The rules require a logged-in
 * user, a Client behind ParentEntityID and a Person behind ChildEntityID. The entity checks each
 * call the validation repository with an id, a name and a type, and count a non-null return as
 * found. IsSatisfiedby is the entry point, and it simply runs Validate over these rules.
 */
using FluentValidation;
using Selise.Ecap.Entities.PrimaryEntities.PlatformDataService;
using Selise.Ecap.Entities.PrimaryEntities.SmartCity;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;
namespace TagValidators
{
    public class HQManagerOfClient : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;

        public HQManagerOfClient(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;

            When(model => model.GetType() == typeof(Connection), () => {

                // Through this Must overload, IsLoginUser receives the Connection and its
                // ChildEntityID, but only the security context's UserId decides the outcome.
                RuleFor(model => ((Connection)model).ChildEntityID)
                .Cascade(CascadeMode.Stop)
                .Must(IsLoginUser).WithMessage("You are not LoggedIn user");

                RuleFor(model => (Connection)model)
                .Cascade(CascadeMode.Stop)
                .Must(ParentExist).WithMessage("There is no client for this parent id");

                RuleFor(model => (Connection)model)
                .Cascade(CascadeMode.Stop)
                .Must(ChildExist).WithMessage("There is no general manager for this child id");

            });
        }

        private bool ChildExist(EntityBase arg1)
        {
            var model = arg1 as Connection;
            // The child is resolved under the "Person" name, the same lookup the contact-person
            // validator uses; null fails the rule.
            return (Person)validationRepository.GetFullItemById(model.ChildEntityID, "Person", typeof(Person)) != null;
        }

        private bool ParentExist(EntityBase arg1)
        {
            var model = arg1 as Connection;
            return (Client)validationRepository.GetFullItemById(model.ParentEntityID, "Client", typeof(Client)) != null;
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
            return siteToken.GetSecurityContext().UserId is not null;
        }
        /// <summary>
        /// Returns the FluentValidation result directly, so callers read IsValid and Errors from
        /// it.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }

    }
}
