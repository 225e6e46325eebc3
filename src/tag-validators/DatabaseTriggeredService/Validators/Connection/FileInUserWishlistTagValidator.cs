/*
 * Checks a Connection that links a user (parent) to a business file (child) under the
 * File-In-User-Wishlist tag. The constructor registers five FluentValidation rules, and they apply
 * only when the entity's runtime type is exactly Connection. IsSatisfiedby runs these rules
 * through Validate. The rules look records up through the validation repository, compare the
 * parent ID with the user in the current security context, ask whether the child business file has
 * a File parent under a specific tag, and reject a wishlist connection that already exists. Each
 * rule has its own failure message.
 */
using System.Linq;
using FluentValidation;
using FluentValidation.Results;
using Selise.Ecap.Entities.PrimaryEntities.JamaHook;
using Selise.Ecap.Entities.PrimaryEntities.PlatformDataService;
using Selise.Ecap.Entities.PrimaryEntities.Security;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;


namespace TagValidators
{
    public class FileInUserWishlistTagValidator : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;

        public FileInUserWishlistTagValidator(
            IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;

            // The exact type comparison means a subclass of Connection gets none of these rules,
            // and the casts inside the selectors depend on this check.
            When(model => model.GetType() == typeof(Connection), () =>
            {
                // The one-argument Must overload hands BeAnExistingUser only the ParentEntityID
                // string.
                RuleFor(model => ((Connection)model).ParentEntityID)
                .Cascade(CascadeMode.Stop)
                .Must(BeAnExistingUser)
                .WithMessage("User should be an existing one");

                RuleFor(model => ((Connection)model).ChildEntityID)
                .Cascade(CascadeMode.Stop)
                .Must(BeAnExistingBusinessFile)
                .WithMessage("BusinessFile Must exist with tag \"Business-File\"");

                // The two-argument Must overload passes the whole connection. BeLoggedIn ignores
                // the child ID it is given and compares the parent ID, while any failure is
                // recorded under ChildEntityID.
                RuleFor(model => ((Connection)model).ChildEntityID)
                .Cascade(CascadeMode.Stop)
                .Must(BeLoggedIn)
                .WithMessage("User Must Be logged in");

                RuleFor(model => ((Connection)model).ParentEntityID)
                .Cascade(CascadeMode.Stop)
                .Must(HaveACorresPondingFile)
                .WithMessage("Business file does not have a corresponding file with tag \"Business-File-Of-File\"");

                RuleFor(model => ((Connection)model).ParentEntityID)
                .Cascade(CascadeMode.Stop)
                .Must(NotBeConnected)
                .WithMessage("Connection already exists");
            });
        }

        /// <summary>
        /// Fetches the BusinessFile by the child ID and passes only if the record exists and its
        /// tag list holds "Business-File". A null Tags list fails the rule rather than throwing.
        /// </summary>
        private bool BeAnExistingBusinessFile(string childEntityID)
        {
            var businessFile = (BusinessFile)validationRepository.GetFullItemById(childEntityID, "BusinessFile", typeof(BusinessFile));
            return businessFile != null && businessFile.Tags != null && businessFile.Tags.Contains("Business-File");
        }

        //user exist kore
        private bool BeAnExistingUser(string parentEntityID)
        {
            // Existence is the only check, so any user record found by this ID passes.
            var User = (User)validationRepository.GetFullItemById(parentEntityID, "User", typeof(User));
            return User != null;
        }

        //connection na thakle hobe 
        private bool NotBeConnected(EntityBase arg1, string arg2)
        {
            // Asks the repository whether a connection with the same parent and child names and
            // IDs already carries the File-In-User-Wishlist tag. A match makes the rule fail, so
            // the same wishlist link cannot be added twice.
            var connection = arg1 as Connection;
            var result = validationRepository.IsConnectionWithTagsExists(connection.ParentEntityName,
                connection.ParentEntityID,
                connection.ChildEntityName,
                connection.ChildEntityID,
                new string[] { "File-In-User-Wishlist" });

            return !result;
        }

        //logged in user kina
        private bool BeLoggedIn(EntityBase arg1, string arg)
        {
            var connection = arg1 as Connection;
            if (connection != null)
            {
                // Passes only when the parent ID equals the user ID from the current security
                // context, compared with an ordinal, case-sensitive string comparison. An entity
                // that is not a Connection falls through to false.
                return connection.ParentEntityID.Equals(siteToken.GetSecurityContext().UserId);
            }
            return false;
        }

        private bool HaveACorresPondingFile(EntityBase entity, string postId)
        {
            var connection = entity as Connection;
            // The repository receives the BusinessFile entity name with the child ID, the File
            // entity name and the Business-File-Of-File tag, and its answer is returned unchanged.
            // The rule is attached to ParentEntityID, but this check reads the child ID from the
            // connection.
            return validationRepository.HasAParent(
                   "BusinessFile",
                   connection.ChildEntityID,
                   "File",
                   new string[] { "Business-File-Of-File" });
        }
        /// <summary>
        /// Runs the rules registered in the constructor through FluentValidation's Validate and
        /// returns that result unchanged.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
