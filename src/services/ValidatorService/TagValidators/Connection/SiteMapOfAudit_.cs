/*
 * Validates a Connection whose child must resolve to a SiteMap. Three independent rules require a
 * signed-in user, acceptance by ParentExist, and a SiteMap found for ChildEntityID in the
 * validation repository. IsSatisfiedby runs them through the inherited Validate, so a single call
 * may report several failures.
 */
using Dalsalix.Ecap.Entities.PrimaryEntities.PlatformDataService;
using Dalsalix.Ecap.Entities.PrimaryEntities.CloudProvider;
using FluentValidation;
using Dalsalix.Ecap.GraphQL.TagValidator;
using TagValidators;
using Dalsalix.Ecap.GraphQL.Entity;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.Entities.PrimaryEntities.SmartCity;

namespace TagValidators
{
    public partial class SiteMapOfAudit : ITagSpecificValidator<Connection>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISecurityContextProvider _siteToken;

        public SiteMapOfAudit(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this._validationRepository = validationRepository;
            this._siteToken = siteToken;

            RuleFor(model => model.ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
            // RuleFor(model => model) passes the Connection itself to the predicate instead of a
            // single property value.
            RuleFor(model => model).Cascade(CascadeMode.StopOnFirstFailure).Must(ParentExist).WithMessage("There is no Site Map for this parent id (SiteMapOfAudit)");
            RuleFor(model => model).Cascade(CascadeMode.StopOnFirstFailure).Must(ChildExist).WithMessage("There is no file for this child id (SiteMapOfAudit)");
        }

        private bool ChildExist(EntityBase arg1)
        {
            var model = arg1 as Connection;
            // Looks up the child under the entity name "SiteMap" and casts the result to SiteMap.
            // The rule fails when the lookup returns null.
            var clientSiteItem = (SiteMap)_validationRepository.GetFullItemById(model.ChildEntityID, "SiteMap", typeof(SiteMap));
            return clientSiteItem != null;
        }

        private bool NotSameId(EntityBase arg1)
        {
            var model = arg1 as Connection;
            return (!(model.ParentEntityID == model.ChildEntityID));
        }

        private bool IsNotNullOrEmpty(string arg)
        {
            return !(string.IsNullOrEmpty(arg));
        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            // UserId is the only part of the security context used here, and both predicate
            // arguments are ignored.
            var securityContext = _siteToken.GetSecurityContext();
            return securityContext.UserId != null;
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Connection entity)
        {
            return base.Validate(entity);
        }
    }
}
