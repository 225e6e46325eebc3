/*
 * Validates a Connection that links a ProjectSite parent to a SiteMap child. The constructor
 * registers three rules: the injected security context must hold a user id, and the parent and
 * child ids must each resolve to a stored item of the named type through the validation
 * repository. IsSatisfiedby runs them all through Validate and returns the combined result.
 */
using FluentValidation;
using Dalsalix.Ecap.Entity.TagValidators;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.TagValidator;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities;
using Dalsalix.AppSuite.DataDefination.Core;

namespace TagValidators
{
    public class SiteMapOfProjectSIte : ITagSpecificValidator<Connection>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;
        public SiteMapOfProjectSIte(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // Each rule holds a single check, so the cascade setting stops nothing across rules;
            // all three run and each can add its own message.
            RuleFor(model => model.ChildEntityID)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsLoginUser)
                .WithMessage("You are not LoggedIn user");

            RuleFor(model => (Connection)model)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ParentExist)
                .WithMessage("There is no ProjectSite for this parent id(SiteMap-Of-ProjectSite)");

            RuleFor(model => (Connection)model)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ChildExist)
                .WithMessage("There is no SiteMap for this child id(SiteMap-Of-ProjectSite)");
        }


        private bool ParentExist(IEntity arg1)
        {
            var item = arg1 as Connection;
            // The repository is queried by id and type name; a null result fails the rule with the
            // ProjectSite message.
            var Parent=(ProjectSite)validationRepository.GetFullItemById(item.ParentEntityID, "ProjectSite", typeof(ProjectSite));

            return Parent != null ? true : false;
        }

        private bool ChildExist(IEntity arg1)
        {
            var item = arg1 as Connection;
            var SitemapEntity = (SiteMap)validationRepository.GetFullItemById(item.ChildEntityID, "SiteMap", typeof(SiteMap));
           

            return SitemapEntity != null ? true : false;
        }

        private bool IsLoginUser(IEntity arg1, string arg2)
        {
            // The entity and property value are ignored; only whether the injected context has a
            // user id decides this rule.
            return siteToken.UserId != null ? true : false;
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Connection entity)
        {
            return Validate(entity);
        }
    }
}
