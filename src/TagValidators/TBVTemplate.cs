/*
 * Checks a Connection between a User and a BusinessFile. The parent must be an existing User who
 * is the currently logged-in user. The child must be a BusinessFile tagged "Business-File" that
 * has a File parent. No wishlist-tagged connection may already link the two. The constructor
 * registers these rules, and IsSatisfiedby runs them through Validate; each check reads the
 * validation repository or the security context captured at construction.
 */
using System.Linq;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;
using Selise.Ecap.Entities.PrimaryEntities.Security;
using FluentValidation;
using IRepository = Selise.Ecap.GraphQL.TagValidator.ITagSpecificValidator;
using Selise.Ecap.Entities.PrimaryEntities.PlatformDataService;

namespace TagValidators
{
    public class TBVTemplate : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;

        public TBVTemplate(IValidationRepository validationRepository,
                           ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;

            // The exact type comparison means subclasses of Connection, and any other entity type,
            // skip all five rules and get a result with no errors. The casts inside the rules
            // depend on this guard.
            When(model => model.GetType() == typeof(Connection), () =>
            {
                // Each rule has a single Must check, so the StopOnFirstFailure cascade stops
                // nothing here. All five rules still run, and every failing message is reported
                // together.
                RuleFor(model => ((Connection)model).ParentEntityID)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(BeAnExistingUser).WithMessage("User should be an existing one");
                RuleFor(model => ((Connection)model).ChildEntityID)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(BeAnExistingBusinessFile).WithMessage("BusinessFile Must exist with tag \"Business-File\"");
                // This rule selects ChildEntityID, but BeLoggedIn compares the Connection's
                // ParentEntityID with the current user id.
                RuleFor(model => ((Connection)model).ChildEntityID)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(BeLoggedIn).WithMessage("User Must Be logged in");
                RuleFor(model => ((Connection)model).ParentEntityID)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(HaveACorresPondingFile).WithMessage("Business file does not have a corresponding file with tag \"Business-File-Of-File\"");
                RuleFor(model => ((Connection)model).ParentEntityID)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(NotBeConnected).WithMessage("Connection already exists");
            });

        }
        private bool BeAnExistingBusinessFile(string childEntityID)
        {
            var data = (BusinessFile)validationRepository.GetFullItemById(childEntityID, "BusinessFile", typeof(BusinessFile));
            // A null repository result passes the cast. The check then also needs a non-null Tags
            // collection containing the exact string "Business-File".
            return data != null && data.Tags != null && data.Tags.Contains("Business-File");
        }
        private bool BeAnExistingUser(string parentEntityID)
        {
            return validationRepository.GetFullItemById(parentEntityID, "User", typeof(User)) != null;
        }

        private bool NotBeConnected(EntityBase arg1, string arg2)
        {
            var model = arg1 as Connection;
            // The rule passes only when the repository finds no connection between the same parent
            // and child carrying the "File-In-User-Wishlist" tag.
            return !validationRepository.IsConnectionWithTagsExists(model.ParentEntityName, model.ParentEntityID, model.ChildEntityName, model.ChildEntityID, new[] { "File-In-User-Wishlist" });
        }
        private bool BeLoggedIn(EntityBase arg1, string arg)
        {
            var model = arg1 as Connection;
            if(model != null)
            {
                // The parent id must equal the UserId from the current security context.
                return model.ParentEntityID.Equals(siteToken.GetSecurityContext().UserId);
            }
            return false;
        }
        private bool HaveACorresPondingFile(EntityBase entity, string postId)
        {
            var connection = entity as Connection;
            // The check passes when the child BusinessFile has a File parent linked with the
            // "Business-File-Of-File" tag.
            return validationRepository.HasAParent("BusinessFile", connection.ChildEntityID, "File", new[] { "Business-File-Of-File" });
        }
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            // Validate applies the rules registered in the constructor.
            return Validate(entity);
        }
    }
}
