/*
 * Accepts a ServiceExperience only from a signed-in admin. The constructor registers two
 * independent rules, one for sign-in and one for the admin role. Both read the current security
 * context, so each can report its own failure.
 */
using FluentValidation;
using Selise.Ecap.Entities.PrimaryEntities.IDM;
using System.Linq;

namespace TagValidators
{
    public class IsAServiceExperience : Selise.Ecap.GraphQL.TagValidator.ITagSpecificValidator<ServiceExperience>
    {
        private readonly Selise.Ecap.GraphQL.TagValidator.IValidationRepository validationRepository;
        private readonly Selise.Ecap.Infrastructure.ISecurityContextProvider siteToken;
        private readonly string ADMIN;

        public IsAServiceExperience(Selise.Ecap.GraphQL.TagValidator.IValidationRepository validationRepository, Selise.Ecap.Infrastructure.ISecurityContextProvider siteToken)
        {
          ADMIN = "admin";
          this.siteToken = siteToken;
          this.validationRepository = validationRepository;

          string message = "You need to login first.";
          // The entity is only a hook for the predicate. The result depends solely on the session.
          RuleFor(p => (ServiceExperience)p)
              .Cascade(CascadeMode.StopOnFirstFailure)
              .Must(isLoggedInUser).WithMessage(message);
          string message1 = "You are not a authenticate user.";
          // Because this rule is separate from the login rule, an anonymous caller usually gets
          // both messages.
          RuleFor(p => (ServiceExperience)p)
              .Cascade(CascadeMode.StopOnFirstFailure)
              .Must(isAdminUser).WithMessage(message1);
        }
                 /// <summary>
                 /// Looks up the current context on each call. It returns true only when Roles
                 /// contains "admin".
                 /// </summary>
                 private bool isAdminUser(ServiceExperience arg)
            {
                var CurrentSiteToken = siteToken.GetSecurityContext();
                if (CurrentSiteToken.Roles.Contains(ADMIN))
                {
                    return true;
                }

                return false;
            }
        private bool isLoggedInUser(ServiceExperience arg)
        {
            var sessionDb = siteToken.GetSecurityContext();
            return sessionDb.UserId != null;
        }
    
        /// <summary>
        /// Runs both rules through FluentValidation's Validate and returns their combined result.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(ServiceExperience entity)
        {
            return base.Validate(entity);
        }
    }
}
