/*
 * Checks a SiteManager through IsSatisfiedby, which hands the entity to the FluentValidation rules
 * set up in the constructor. Both rules sit on ManagerName: one fails when the current security
 * context has no UserId, the other when the name is null or empty. All errors therefore come back
 * under ManagerName.
 */
using FluentValidation;
using FluentValidation.Results;
using Selise.Ecap.Entities.PrimaryEntities;
using Selise.Ecap.Entities.PrimaryEntities.QA;
using Selise.Ecap.Entities.PrimaryEntities.SCM;
using Selise.Ecap.Entities.PrimaryEntities.SmartCity;
using Selise.Ecap.Entities.PrimaryEntities.SmartCity.QA.Cdp;
using Selise.Ecap.Entities.PrimaryEntities.SmartCity.QC;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.GraphQL.Entity;

namespace TagValidators
{
    public class IsValidSiteManager : ITagSpecificValidator<SiteManager>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly Selise.Ecap.Infrastructure.ISecurityContextProvider _siteToken;

        public IsValidSiteManager(IValidationRepository validationRepository, Selise.Ecap.Infrastructure.ISecurityContextProvider siteToken)
        {
            _validationRepository = validationRepository;
            _siteToken = siteToken;

            // This predicate ignores the name; only the security context, fetched on every
            // validation, decides the outcome.
            RuleFor(model => model.ManagerName).Cascade(CascadeMode.Stop).Must(IsLoginUser)
            .WithMessage("You are not LoggedIn user (IsValidSiteManager)");
            // The custom message attaches to NotEmpty, so a null name stops at NotNull and reports
            // its default message.
            RuleFor(model => model.ManagerName).Cascade(CascadeMode.Stop)
            .NotNull()
            .NotEmpty()
            .WithMessage("SiteManager name require (IsValidSiteManager)");
        }

        /// <summary>
        /// Any non-null UserId passes, and the entity and property arguments supplied by Must are
        /// ignored.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return _siteToken.GetSecurityContext().UserId != null;
        }

        public override ValidationResult IsSatisfiedby(SiteManager entity)
        {
            return base.Validate(entity);
        }
    }
}
