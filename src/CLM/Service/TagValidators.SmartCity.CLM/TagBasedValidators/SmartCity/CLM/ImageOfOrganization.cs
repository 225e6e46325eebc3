/*
 * Checks that a Connection linking an organization to an image may be saved. The constructor
 * registers three independent rules, and IsSatisfiedby runs them all through Validate. One rule
 * needs a logged-in user in the injected SecurityContext. The other two look up the parent id as a
 * Client and the child id as a File through the validation repository. Because each RuleFor is
 * separate, a failed login check does not stop the two lookups.
 */
using FluentValidation;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.Infrastructure.Repository.Contracts;
using Dalsalix.Ecap.TagValidator;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.StorageService;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.SmartCity;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.UserAndSecurity;

namespace TagValidators.TagBasedValidators.SmartCity.CLM
{
    public class ImageOfOrganization : ITagSpecificValidator<Connection>
    {
        private readonly IValidationRepository validationRepository;

        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public ImageOfOrganization(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // The rule is attached to ChildEntityID only so the failure is reported under that
            // property. The check itself reads the security context, not the id.
            RuleFor(model => model.ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                   .Must(IsLoginUser).WithMessage("You are not LoggedIn user");

            // Targets the whole entity so ParentExist can read ParentEntityID.
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                  .Must(ParentExist).WithMessage("There is no organization for this parent id (ImageOfOrganization)");

            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                  .Must(ChildExist).WithMessage("There is no image for this child id (ImageOfOrganization)");
        }

        private bool ParentExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            // The lookup is typed by the "Client" name and typeof(Client), and a null result fails
            // the rule.
            var client = (Client)validationRepository.GetFullItemById(connection.ParentEntityID, "Client", typeof(Client));

            return client != null;
        }

        private bool ChildExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            // Same pattern as ParentExist, keyed on ChildEntityID and typed as "File".
            var file = (File)validationRepository.GetFullItemById(connection.ChildEntityID, "File", typeof(File));

            return file != null;
        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            // Any context with a non-null UserId passes.
            return siteToken.UserId != null;
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Connection entity)
        {
            return Validate(entity);
        }
    }
}
