/*
 * Checks a Client entity before it is accepted. The rules apply only when the runtime type is
 * exactly Client. They require a logged-in user, a non-null and non-empty ClientName, and a
 * ClientModules array with at least one entry.
 */
using FluentValidation;
using Selise.Ecap.Entities.PrimaryEntities.SmartCity;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;
namespace TagValidators
{
    public class IsValidClient : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;

        public IsValidClient(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;

            When(model => model.GetType() == typeof(Client), () => {

                // The name is only an anchor for the login check; IsLoginUser ignores it.
                RuleFor(model => ((Client)model).ClientName)
                .Cascade(CascadeMode.Stop)
                .Must(IsLoginUser).WithMessage("You are not LoggedIn user");

                // A null name fails NotNull, and Stop then skips NotEmpty, so it yields one error
                // with NotNull's default message. An empty string "" passes NotNull and fails
                // NotEmpty with "Client name require".
                RuleFor(model => ((Client)model).ClientName)
                .Cascade(CascadeMode.Stop)
                .NotNull()
                .NotEmpty().WithMessage("Client name require");

                RuleFor(model => ((Client)model).ClientModules)
                .Cascade(CascadeMode.Stop)
                .Must(IsNotNullOrEmpty).WithMessage("Client module require");

            });
        }

        private bool IsNotNullOrEmpty(string[] clientModules)
        {
            // A null array or one of length 0 fails. For example, ["x"] passes, and [""] also
            // passes, since the elements are not inspected.
            return !(clientModules == null || clientModules.Length.Equals(0));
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
