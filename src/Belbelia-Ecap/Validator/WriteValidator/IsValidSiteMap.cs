/*
 * Validates a SiteMap: the caller must be logged in and ClientSiteId must be non-null and
 * non-empty. The constructor registers the rules, and IsSatisfiedby runs them through Validate.
 */
using Selise.Ecap.Entities.PrimaryEntities.SmartCity;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;
using FluentValidation;
using FluentValidation.Results;

namespace TagValidators
{
     public class IsValidSiteMap : ITagSpecificValidator<SiteMap>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISecurityContextProvider _siteToken;

        public IsValidSiteMap(
            IValidationRepository validationRepository,
            ISecurityContextProvider siteToken)
        {

            _validationRepository = validationRepository;
            _siteToken = siteToken;

            // The login check is attached to ClientSiteId but ignores its value. The two RuleFor
            // calls form separate chains, so StopOnFirstFailure does not carry across them, and a
            // failed login check still lets the ClientSiteId null/empty check run.
            RuleFor(model => model.ClientSiteId).Cascade(CascadeMode.StopOnFirstFailure)
            .Must(IsLoginUser).WithMessage("You are not LoggedIn user");

            RuleFor(model => model.ClientSiteId).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty()
           .WithMessage("ClientSiteId require");
        }
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return this._siteToken.GetSecurityContext().UserId != null;
        }
        public override ValidationResult IsSatisfiedby(SiteMap entity)
        {
            return Validate(entity);
        }

    }
}
