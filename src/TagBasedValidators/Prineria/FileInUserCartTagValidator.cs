/*
 * Validates a Connection that links a user (parent) to a business file (child). The constructor
 * registers five rules that each consult the repository or the SecurityContext on their own. The
 * parent must be an existing User and equal the current user ID. The child must be a BusinessFile
 * tagged "Business-File" that HasAParent confirms for "File" under "Business-File-Of-File". No
 * "File-In-User-Cart" connection may already join the pair. IsSatisfiedby runs the rules through
 * Validate and returns every failure together.
 */
using System;
using System.Linq;
using Selise.Ecap.Entity;
using Selise.Ecap.Infrastructure;
using Selise.Ecap.TagValidator;
using FluentValidation;
using FluentValidation.Results;
using BusinessFile = Selise.AppSuite.DataDefination.Core.PrimaryEntities.PlatformDataService.BusinessFile;
using User = Selise.AppSuite.DataDefination.Core.PrimaryEntities.Security.User;

namespace TagValidators.TagBasedValidators.Prineria
{
     /// <inheritdoc />
    public class FileInUserCartTagValidator : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public FileInUserCartTagValidator(IValidationRepository validationRepository, ISimpleLogger ecapLogger,
            SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            When(model => model.GetType() == typeof(Connection), () =>
            {
                // Rules are independent, so a Connection from another user to a missing file
                // yields several failures in one result.
                RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(BeAnExistingUser).WithMessage("User Must exist");
                RuleFor(model => ((Connection)model).ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(BeAnExistingBusinessFile).WithMessage("BusinessFile Must exist with tag \"Business-File\"");
                RuleFor(model => ((Connection)model).ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(BeLoggedIn).WithMessage("User Must Be logged in");
                RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(HaveACorresPondingFile).WithMessage("Business file does not have a corresponding file with tag \"Business-File-Of-File\"");
                RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(NotBeConnected).WithMessage("Connection already exists");
            });

        }

        /// <summary>
        /// Receives only the child ID through the single-argument Must overload. Null Tags counts
        /// as a failure rather than an error.
        /// </summary>
        private bool BeAnExistingBusinessFile(string childEntityID)
        {
          var businessFile  = (BusinessFile)validationRepository.GetFullItemById(childEntityID, "BusinessFile",typeof(BusinessFile));
            return businessFile != null && businessFile.Tags != null && businessFile.Tags.Contains("Business-File");
        }

        /// <summary>
        /// Any item returned for the parent ID as a User passes, and the object is not cast or
        /// inspected further.
        /// </summary>
        private bool BeAnExistingUser(string parentEntityID)
        {
            var user  = validationRepository.GetFullItemById(parentEntityID, "User", typeof(User));
            return user != null;
        }

        /// <summary>
        /// Fails when a connection between the same parent and child already carries
        /// "File-In-User-Cart", so a given file is linked to a given user once.
        /// </summary>
        private bool NotBeConnected(EntityBase arg1, string arg2)

        {
            var connection = arg1 as Connection;
            return !validationRepository.IsConnectionWithTagsExists(connection.ParentEntityName, connection.ParentEntityID, connection.ChildEntityName, connection.ChildEntityID, new []{"File-In-User-Cart"});
        }

        /// <summary>
        /// Although attached to ChildEntityID, this compares ParentEntityID with siteToken.UserId.
        /// For example, parent "u1" with current user "u2" fails with "User Must Be logged in", so
        /// only the current user can be the parent.
        /// </summary>
        private bool BeLoggedIn(EntityBase arg1, string arg)
        {
            var connection = arg1 as Connection;
            return connection != null && connection.ParentEntityID.Equals(siteToken.UserId);
        }

        /// <summary>
        /// Asks HasAParent about the child ID as a BusinessFile, naming "File" and the
        /// "Business-File-Of-File" tag. The postId value is not used.
        /// </summary>
        private bool HaveACorresPondingFile(EntityBase entity, string postId)
        {
            var connection = entity as Connection;
            return validationRepository.HasAParent("BusinessFile", connection.ChildEntityID, "File",
                new[] { "Business-File-Of-File" });
        }


        
        /// <inheritdoc />
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            // Returns FluentValidation's result, which is valid when the entity is not exactly a
            // Connection.
            return Validate(entity);
        }
    }
}
