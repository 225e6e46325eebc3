/*
 * Validates a Connection that links a File (child) to a SignatoryInformation (parent), using
 * FluentValidation rules registered in the constructor. The rules apply only when the entity's
 * runtime type is exactly Connection, and IsSatisfiedby runs them all through base.Validate. The
 * checks combine the caller's security context with repository lookups of existing connections and
 * of the child File record.
 */
using FluentValidation;
using Selise.Ecap.Entities.PrimaryEntities.PlatformDataService;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;

namespace TagValidators
{
    public partial class FileOfSignatoryInformation : ITagSpecificValidator
    {
        /// <summary>
        /// Shared by the rule methods to query stored connections and to load the child File
        /// record.
        /// </summary>
        private readonly IValidationRepository validationRepository;
        /// <summary>
        /// Supplies the current security context; only its UserId is read, by the login check.
        /// </summary>
        private readonly ISecurityContextProvider siteToken;

        public FileOfSignatoryInformation(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;

            // Because GetType is compared for equality, subclasses of Connection are excluded, and
            // for any other entity type no rule runs and validation passes with no errors.
            When(p => p.GetType() == typeof(Connection),
                () =>
                {
                    // Each RuleFor is a separate rule holding a single Must, so CascadeMode.Stop
                    // never stops the later rules; every failing rule adds its own message.
                    RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.Stop)
                    .Must(IsLoginUser).WithMessage("You are not LoggedIn user");
                    RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.Stop)
                        .Must(IsConnectionAlreadyExist).WithMessage("Connection already exists");
                    RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.Stop)
                        .Must(IsParentChildNameValid).WithMessage("ParentName or ChildName is invalid for this Tag");
                    RuleFor(model => (Connection)model).Cascade(CascadeMode.Stop)
                        .Must(NotSameId).WithMessage("Parent and child id are same");
                    RuleFor(model => (Connection)model).Cascade(CascadeMode.Stop)
                        .Must(FileExist).WithMessage("There is no file for this child id");
                    RuleFor(model => (Connection)model).Cascade(CascadeMode.Stop)
                        .Must(SignatoryInformationExist).WithMessage("There is no file for this parent id");
                });
        }

        /// <summary>
        /// arg1 is the whole entity and arg2 is the ParentEntityID the rule selected. The names use
        /// ordinal, case-sensitive ==, so parent "SignatoryInformation" with child "File" passes,
        /// while child "file" fails.
        /// </summary>
        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            var item = arg1 as Connection;
            return item.ParentEntityName == "SignatoryInformation" && item.ChildEntityName == "File";
        }
        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            var item = arg1 as Connection;
            // IsConnectionExists returns true when this exact parent/child pair is already stored;
            // the negation turns that into a failure with "Connection already exists".
            return !validationRepository.IsConnectionExists(item.ParentEntityName, item.ParentEntityID, item.ChildEntityName, item.ChildEntityID);
        }
        private bool NotSameId(EntityBase arg1)
        {
            var item = arg1 as Connection;
            return item.ParentEntityID != item.ChildEntityID;
        }
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            // Only a null UserId fails; the entity and property arguments are ignored.
            return siteToken.GetSecurityContext().UserId != null;
        }
        private bool FileExist(EntityBase arg1)
        {
            var item = arg1 as Connection;
            // Looks up the child id as a File record; a null result means no such file and fails
            // the rule.
            var file = (Selise.Ecap.Entities.PrimaryEntities.StorageService.File)validationRepository.GetFullItemById(item.ChildEntityID, "File", typeof(Selise.Ecap.Entities.PrimaryEntities.StorageService.File));
            return file != null;
        }
        /// <summary>
        /// Returns every failure the rules collected; an empty Errors list means the connection is
        /// valid.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return base.Validate(entity);
        }
    }
}
