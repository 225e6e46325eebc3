/*
 * Validates a Connection whose parent is a Person and whose child is a File. Any EntityBase can be
 * passed to IsSatisfiedby, but the rules run only when the runtime type is exactly Connection; for
 * any other type, Validate returns a result with no errors. The three rules check, in turn, a
 * logged-in user, a Person behind ParentEntityID and a File behind ChildEntityID. Both lookups go
 * through the injected validation repository, and the user check goes through the security context
 * provider.
 */
using FluentValidation;
using Selise.Ecap.Entities.PrimaryEntities.PlatformDataService;
using Selise.Ecap.Entities.PrimaryEntities.StorageService;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;
namespace TagValidators
{
    public class FileOfContactPerson : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;

        public FileOfContactPerson(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;

            When(model => model.GetType() == typeof(Connection), () => {

                // Cascade(CascadeMode.Stop) on a rule only stops later validators inside that same
                // rule, and each rule here holds a single Must.
                RuleFor(model => ((Connection)model).ChildEntityID)
                .Cascade(CascadeMode.Stop)
                .Must(IsLoginUser).WithMessage("You are not LoggedIn user");

                RuleFor(model => (Connection)model)
                .Cascade(CascadeMode.Stop)
                .Must(ParentExist).WithMessage("There is no contact person for this parent id");

                RuleFor(model => (Connection)model)
                .Cascade(CascadeMode.Stop)
                .Must(ChildExist).WithMessage("There is file for this child id");

            });
        }

        private bool ParentExist(EntityBase arg1)
        {
            var model = arg1 as Connection;
            // Unlike the client validators, the parent is resolved under the "Person" name; a null
            // item fails the rule.
            return (Person)validationRepository.GetFullItemById(model.ParentEntityID, "Person", typeof(Person)) != null;
        }

        private bool ChildExist(EntityBase arg1)
        {
            var model = arg1 as Connection;
            // The child id must resolve to an item under the "File" name, or this rule adds its
            // message.
            return (File)validationRepository.GetFullItemById(model.ChildEntityID, "File", typeof(File)) != null;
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

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
