/*
 * Validates a Connection that puts a BusinessFile (child) into a User's cart (parent) under the
 * "File-In-User-Cart" tag. The parent must be an existing User who is also the current user, and
 * the child must be a BusinessFile tagged "Business-File". The repository's HasAParent must
 * confirm a File parent for the business file under "Business-File-Of-File", which is the link
 * shape checked by BusinessFileOfFileTagValidator. Finally, the pair must not already be connected
 * under the cart tag. All rules live in a When block restricted to entities whose runtime type is
 * exactly Connection.
 */
using FluentValidation;
using FluentValidation.Results;
using Selise.Ecap.Entities.PrimaryEntities.PlatformDataService;
using Selise.Ecap.Entities.PrimaryEntities.Security;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;
using System.Linq;

namespace TagValidators
{
    public class FileInUserCartTagValidator : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;

        public FileInUserCartTagValidator(
            IValidationRepository validationRepository,
            ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;

            When(model => model.GetType() == typeof(Connection), () =>
            {
                // These two rules use the single-argument Must overload, so the helper receives
                // the selected ID value directly instead of the entity.
                RuleFor(model => ((Connection)model).ParentEntityID)
                    .Cascade(CascadeMode.Stop)
                    .Must(BeAnExistingUser).WithMessage("User Must exist");
                
              
                RuleFor(model => ((Connection)model).ChildEntityID)
                    .Cascade(CascadeMode.Stop)
                    .Must(BeAnExistingBusinessFile).WithMessage("BusinessFile Must exist with tag \"Business-File\"");

                // This rule is attached to ChildEntityID, but the predicate compares
                // ParentEntityID with the current user, so a failure is reported under
                // ChildEntityID.
                RuleFor(model => ((Connection)model).ChildEntityID)
                    .Cascade(CascadeMode.Stop)
                    .Must(BeLoggedIn).WithMessage("User Must Be logged in");
                
                RuleFor(model => ((Connection)model).ParentEntityID)
                    .Cascade(CascadeMode.Stop)
                    .Must(HaveACorresPondingFile).WithMessage("Business file does not have a corresponding file with tag \"Business-File-Of-File\"");
              
                RuleFor(model => ((Connection)model).ParentEntityID)
                    .Cascade(CascadeMode.Stop)
                    .Must(NotBeConnected).WithMessage("Connection already exists");
            });
        }

        private bool BeAnExistingBusinessFile(string childEntityID)
        {
            var businessFile = (BusinessFile)validationRepository.GetFullItemById(childEntityID, "BusinessFile", typeof(BusinessFile));
            return businessFile != null && businessFile.Tags != null && businessFile.Tags.Contains("Business-File");

        }

        private bool BeAnExistingUser(string parentEntityID)
        {
            return validationRepository.GetFullItemById(parentEntityID, "User", typeof(User)) != null;
        }
        private bool NotBeConnected(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            return !validationRepository.IsConnectionWithTagsExists(connection.ParentEntityName,
                connection.ParentEntityID,
                connection.ChildEntityName,
                connection.ChildEntityID,
                new [] { "File-In-User-Cart" }
            );
        }

        private bool BeLoggedIn(EntityBase arg1, string arg)
        {
            var connection = arg1 as Connection;
            // Only Connections reach here through the When block, and the null check makes any
            // other entity fail instead of throwing.
            if (connection != null)
            {
                return connection.ParentEntityID.Equals(siteToken.GetSecurityContext()
                    .UserId);
            }

            return false;
        }
        private bool HaveACorresPondingFile(EntityBase entity, string postId)
        {
            var connection = entity as Connection;
            // Passes the child ID as a BusinessFile and asks the repository for a File parent
            // connected under "Business-File-Of-File". The answer is returned unchanged.
            return validationRepository.HasAParent("BusinessFile", connection.ChildEntityID,
                "File", new [] { "Business-File-Of-File" });
        }
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return this.Validate(entity);
        }
    }
}
