/*
 * Validates a Connection linking a client site as parent to a person as site manager. The caller
 * must be signed in, ParentEntityID must name a stored ClientSite, and ChildEntityID must name a
 * stored Person. The constructor registers the rules. IsSatisfiedby runs them through Validate,
 * gathering messages from every failing rule into one result. The lookups use the validation
 * repository, and the sign-in rule uses the injected security context.
 */
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.SmartCity;
using Selise.AppSuite.DataDefination.Core.SecurityEntities;
using Selise.Ecap.Infrastructure;
using Selise.Ecap.TagValidator;
using Selise.Ecap.Entity;
using FluentValidation;

namespace TagValidators.TagBasedValidators.SmartCity.AuditTools.ClientSite
{
    public class SiteManagerOfClientSite : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public SiteManagerOfClientSite(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // An exact type comparison gates these rules. A subclass of Connection, or any other
            // entity, is not checked by them.
            When(model => model.GetType() == typeof(Connection),
                () =>
                {
                    // The targeted ChildEntityID is not used by IsLoginUser. StopOnFirstFailure
                    // affects only this rule's own chain, so the site and manager lookups below
                    // still run for a caller who is not signed in.
                    RuleFor(model => ((Connection) model).ChildEntityID)
                        .Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser)
                        .WithMessage("You are not LoggedIn user");

                    RuleFor(model => ((Connection)model))
                        .Cascade(CascadeMode.StopOnFirstFailure).Must(ParentExist)
                        .WithMessage("There is no client site for this parent id");

                    RuleFor(model => ((Connection)model))
                        .Cascade(CascadeMode.StopOnFirstFailure).Must(ChildExist)
                        .WithMessage("There is no site manager for this child id");


                });
        }

        private bool ParentExist(EntityBase arg1)
        {
            var entity = (Connection)arg1;
            // ClientSite is written in full because within this namespace the bare name means the
            // namespace itself. A null lookup fails the rule.
            var clientSiteEntity = (Selise.AppSuite.DataDefination.Core.PrimaryEntities.SmartCity.ClientSite)validationRepository.GetFullItemById(entity.ParentEntityID, "ClientSite", typeof(Selise.AppSuite.DataDefination.Core.PrimaryEntities.SmartCity.ClientSite));
            return clientSiteEntity != null;
        }

        private bool ChildExist(EntityBase arg1)
        {
            var entity = (Connection)arg1;
            // No Person for ChildEntityID gives null and a failed rule. A non-null item of another
            // type would make the cast throw.
            var personEntity = (Person)validationRepository.GetFullItemById(entity.ChildEntityID, "Person", typeof(Person));
            return personEntity != null;
        }





        private bool NotSameId(EntityBase arg1)
        {
            var entity = (Connection)arg1;
            return (entity.ParentEntityID != entity.ChildEntityID);
        }

        private bool IsNotNullOrEmpty(string arg)
        {
            return !string.IsNullOrEmpty(arg);
        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            // Passes whenever UserId is non-null, even if it is empty.
            return siteToken.UserId != null;
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
