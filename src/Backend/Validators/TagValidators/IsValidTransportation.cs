/*
 * Allows a Transportation only when the caller's security context has a user ID and the admin
 * role; the entity's own fields are never inspected. Because the validator is typed to
 * Transportation, it needs no runtime type check, and IsSatisfiedby returns the inherited Validate
 * result.
 */
using FluentValidation;
using System.Linq;
using Newtonsoft.Json.Linq;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;
using Selise.Ecap.Entities.PrimaryEntities.IDM;
using Selise.Ecap.Framework.ApplicationHelpers;
namespace TagValidators
{
    public class IsATransportation : ITagSpecificValidator<Transportation>
    {
        private readonly ISecurityContextProvider siteToken;
        private readonly IValidationRepository validationRepository;
        private readonly string ADMIN;

        public IsATransportation(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            ADMIN = "admin";
            this.siteToken = siteToken;
            this.validationRepository = validationRepository;
            // Both rules run independently, so a caller without a user ID whose roles lack admin
            // gets both messages.
            RuleFor(p => p).Cascade(CascadeMode.StopOnFirstFailure).Must(isLoggedInUser).WithMessage("You need to login first.");
            RuleFor(p => p).Cascade(CascadeMode.StopOnFirstFailure).Must(isAdminUser).WithMessage("You are not a authenticate user.");
        }

        private bool isAdminUser(Transportation arg)
        {
            // The role list must contain the value "admin" that the constructor sets.
            if (siteToken.GetSecurityContext().Roles.Contains(ADMIN)) { return true; }
            return false;
        }

        private bool isLoggedInUser(Transportation arg)
        {
            return siteToken.GetSecurityContext().UserId != null;
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Transportation entity)
        {
            return Validate(entity);
        }
    }
}
