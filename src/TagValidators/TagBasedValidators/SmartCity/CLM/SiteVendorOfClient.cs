/*
 * Checks that a Connection ties a Client parent to a SiteVendor child, both present in the
 * repository, for a signed-in user. The constructor registers the UserId rule and the two
 * existence rules, and each existence rule performs one GetFullItemById call. IsSatisfiedby runs
 * them through the inherited Validate and returns the result.
 */
using FluentValidation;
using Selise.Ecap.Entity;
using Selise.Ecap.TagValidator;
using Selise.Ecap.Infrastructure;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.IoT;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.SmartCity;

namespace TagValidators.TagBasedValidators.SmartCity.CLM
{
    public class SiteVendorOfClient : ITagSpecificValidator<Connection>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        /// <summary>
        /// Provides the UserId tested by the login rule.
        /// </summary>
        private readonly SecurityContext siteToken;

        public SiteVendorOfClient(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
            RuleFor(model => model.ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
            // This rule runs even when the login rule has failed, because cascade mode applies
            // within a single rule only.
            RuleFor(model => model).Cascade(CascadeMode.StopOnFirstFailure).Must(model => ParentExist(model)).WithMessage("There is no SiteVendor for this parent id(SiteVendor-Of-Client)");
            RuleFor(model => model).Cascade(CascadeMode.StopOnFirstFailure).Must(model => ChildExist(model)).WithMessage("There is no Client for this child id(SiteVendor-Of-Client)");
        }

        /// <summary>
        /// ParentEntityID is resolved under the "Client" entity name, and a null result fails the
        /// rule.
        /// </summary>
        private bool ParentExist(EntityBase arg1)
        {
            Connection connection = arg1 as Connection;
            var parentEntity = (Client)validationRepository.GetFullItemById(connection.ParentEntityID, "Client", typeof(Client));
            return parentEntity != null;
        }
        private bool ChildExist(EntityBase arg1)
        {
            Connection connection = arg1 as Connection;
            // ChildEntityID is resolved as a SiteVendor, and any other returned type throws at the
            // cast.
            var childEntity = (SiteVendor)validationRepository.GetFullItemById(connection.ChildEntityID, "SiteVendor", typeof(SiteVendor));
            return childEntity != null;
        }

        /// <summary>
        /// Passes for any non-null UserId regardless of its arguments.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null;
        }

        /// <summary>
        /// The result lists every failed rule's message.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Connection entity)
        {
            return base.Validate(entity);
        }
    }
}
