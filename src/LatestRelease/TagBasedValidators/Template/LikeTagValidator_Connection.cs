/*
 * Validates a Connection by checking that its parent is an existing User and is the logged-in
 * user. It also checks that its child is a BusinessFile tagged "Business-File" with a
 * corresponding File, and that no wishlist connection already links the pair. The constructor
 * registers every rule, but only for models whose runtime type is exactly Connection.
 * IsSatisfiedby hands the entity to Validate, which runs those rules. The repository fetches
 * items, and the security context supplies the current user's id.
 */
using System;
using System.Linq;
using FluentValidation;
using FluentValidation.Results;
using Selise.Ecap.Entity;
using Selise.Ecap.TagValidator;
using Selise.Ecap.Infrastructure;

using Selise.AppSuite.DataDefination.Core.PrimaryEntities.Security;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.PlatformDataService;

namespace TagValidators.TagBasedValidators.Template
{
    /// <summary> Validator for TBVTemplate</summary>
    public class TBVTemplate : ITagSpecificValidator
    {
        // ecapLogger can be use to print log into database. Monitoring system can read the log
        // validationRepository can be used to fetch data from database
        // siteToken Includes different properties of current connected site. 
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        /// <summary>
        /// Read only by BeLoggedIn, which compares its UserId with the connection's ParentEntityID.
        /// </summary>
        private readonly SecurityContext siteToken;

        /// <summary> inject validationRepository, ecapLogger, siteToken using DI</summary>
        public TBVTemplate(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;


            /// You can execute a validator depending on the type of model. just write the following code with full name of the entity.
            When(model => model.GetType() == typeof(Connection), () =>
            {
               // Write your Validation logic here
                RuleFor(model => ((Connection)model).ParentEntityID)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(BeAnExistingUser).WithMessage("User should be an existing one");

                // Each RuleFor is evaluated on its own, so a failed user lookup does not skip this
                // lookup; StopOnFirstFailure matters only within one chain, and each chain here
                // holds a single check.
                RuleFor(model => ((Connection) model).ChildEntityID)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(BeAnExistingBusinessFile).WithMessage("BusinessFile Must exist with tag \"Business-File\"");

                // BeLoggedIn receives the whole model alongside ChildEntityID and compares the
                // model's ParentEntityID, not the child id.
                RuleFor(model => ((Connection)model).ChildEntityID)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(BeLoggedIn).WithMessage("User Must Be logged in");

                // The check reads ChildEntityID from the model, while any failure is reported
                // under ParentEntityID.
                RuleFor(model => ((Connection)model).ParentEntityID)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(HaveACorresPondingFile).WithMessage(
                        "Business file does not have a corresponding file with tag \"Business-File-Of-File\"");

                // Fails when a connection tagged "File-In-User-Wishlist" already joins the same
                // parent and child names and ids.
                RuleFor(model => ((Connection)model).ParentEntityID)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(NotBeConnected).WithMessage("Connection already exists");
            });
        }
		
		// write your own methods here
        private bool BeAnExistingBusinessFile(string childEntityID)
        {
                var businessFile = (BusinessFile)validationRepository.GetFullItemById(childEntityID, "BusinessFile", typeof(BusinessFile));
                // Fails for a missing item, null Tags, or tags lacking the exact element
                // "Business-File"; Tags {"Business-File-Of-File"} fails because Contains compares
                // whole elements.
                return businessFile != null && businessFile.Tags != null && businessFile.Tags.Contains("Business-File");
        }

        private bool BeAnExistingUser(string parentEntityID)
        {
            var user = (User) validationRepository.GetFullItemById(parentEntityID, "User", typeof(User));
            return user != null;
        }

        private bool NotBeConnected(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            return
                !validationRepository.IsConnectionWithTagsExists(connection.ParentEntityName,
                    connection.ParentEntityID, connection.ChildEntityName, connection.ChildEntityID,
                    new[] { "File-In-User-Wishlist" });
        }

        private bool BeLoggedIn(EntityBase arg1, string arg)
        {
            var connection = arg1 as Connection;
            // For example, ParentEntityID "u1" passes only when the current token's UserId is also
            // "u1".
            return connection != null && connection.ParentEntityID.Equals(siteToken.UserId);
        }

        private bool HaveACorresPondingFile(EntityBase entity, string postId)
        {
            var connection = entity as Connection;
           // Treats the child id as a BusinessFile and asks HasAParent about a File parent tagged
           // "Business-File-Of-File".
           return validationRepository.HasAParent("BusinessFile", connection.ChildEntityID, "File", new string[] { "Business-File-Of-File" });
        }

        /// <summary> Execute the validator </summary>
		public override ValidationResult IsSatisfiedby(EntityBase entity)
		{
			// For an entity that is not exactly a Connection the When condition is false, so no
			// rule runs and the result has no failures.
			return Validate(entity);
		}
    }
}
