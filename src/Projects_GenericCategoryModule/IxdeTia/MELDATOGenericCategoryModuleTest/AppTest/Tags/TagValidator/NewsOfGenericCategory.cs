/*
 * Validates a Connection between a category parent and a news child. Its three rules are
 * registered inside a When block that applies only when the entity's runtime type is exactly
 * Connection. They require a user id in the security context, then pass the whole Connection to
 * ParentCategoryExist and ChildNewsExist, each adding its own message on failure. IsSatisfiedby
 * runs the registered rules and returns the result.
 */
using FluentValidation;
using FluentValidation.Results;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;

namespace TagValidators
{
    public partial class NewsOfGenericCategory : ITagSpecificValidator
    {
        private readonly ISecurityContextProvider siteToken;
        private readonly IValidationRepository validationRepository;
        public NewsOfGenericCategory(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.siteToken = siteToken;
            this.validationRepository = validationRepository;
            When(model => model.GetType() == typeof(Connection), () =>
            {
                RuleFor(model => ((Connection)model).ChildEntityID)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(IsLoginUser)
                    .WithMessage("You are not LoggedIn user");

                RuleFor(model => (Connection)model)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ParentCategoryExist)
                    .WithMessage("There is no Category for this parent id");

                RuleFor(model => (Connection)model)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ChildNewsExist)
                    .WithMessage("There is no News for this child id");
            });
        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            // Passes whenever the security context has a user id, whatever ChildEntityID holds.
            return siteToken.GetSecurityContext().UserId != null;
        }
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return base.Validate(entity);
        }
    }
}
