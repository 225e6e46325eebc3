/*
 * Validates a ProjectManager with two rules: the caller must have a user id in the security
 * context, and ManagerName must be non-null and non-empty; IsSatisfiedby returns the combined
 * FluentValidation result.
 */
using FluentValidation;
using FluentValidation.Results;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;
using Selise.Ecap.Entities.PrimaryEntities.SmartCity;

namespace TagValidators
{
    public class IsValidProjectManager : ITagSpecificValidator<ProjectManager>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISecurityContextProvider _siteToken;

        public IsValidProjectManager(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            _validationRepository = validationRepository;
            _siteToken = siteToken;

            RuleFor(model => model.ManagerName).Cascade(CascadeMode.Stop)
                .Must(IsLoginUser).WithMessage("You are not LoggedIn user (IsValidProjectManager)");

            // A null name fails NotNull with the library's default text; only an empty string gets
            // this message.
            RuleFor(model => model.ManagerName).Cascade(CascadeMode.Stop)
	            .NotNull().NotEmpty().WithMessage("ManagerName require (IsValidProjectManager)");
        }

        public override ValidationResult IsSatisfiedby(ProjectManager entity)
        {
            return Validate(entity);
        }

        /// <summary>
        /// Both arguments are ignored; the result depends solely on the current security context.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return _siteToken.GetSecurityContext().UserId != null;
        }
    }
}
