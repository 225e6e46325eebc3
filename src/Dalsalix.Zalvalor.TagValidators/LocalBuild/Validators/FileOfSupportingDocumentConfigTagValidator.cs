/*
 * Validates a Connection that attaches a File child to a SupportingDocumentConfig parent. The
 * constructor registers six rules with no type guard, and IsSatisfiedby runs them against the
 * entity. The rules check for a signed-in user, a unique link, the exact parent and child names,
 * distinct IDs and an existing child file, plus a check on the parent.
 */
using FluentValidation;
using Dalsalix.Zalvalor.Entities.PrimaryEntities.StorageService;
using Dalsalix.Zalvalor.GraphQL.Entity;
using Dalsalix.Zalvalor.GraphQL.TagValidator;
using Dalsalix.Zalvalor.Infrastructure;

namespace TagValidators
{
    public partial class FileOfSupportingDocumentConfigTagValidator : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;

        public FileOfSupportingDocumentConfigTagValidator(IValidationRepository validationRepository,
             ISecurityContextProvider siteToken
            )
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;

            // The direct cast throws InvalidCastException for an entity that is not a Connection.
            RuleFor(model => (Connection)model)
                .Cascade(CascadeMode.Stop)
                .Must(IsLoginUser)
                .WithMessage("You are not LoggedIn user");

            RuleFor(model => ((Connection)model).ParentEntityID)
                .Cascade(CascadeMode.Stop)
                .Must(IsConnectionAlreadyExist)
                .WithMessage("Connection already exists");

            RuleFor(model => ((Connection)model).ParentEntityID)
                .Cascade(CascadeMode.Stop)
                .Must(IsParentChildNameValid)
                .WithMessage("ParentName or ChildName is invalid for this Tag");

            RuleFor(model => (Connection)model)
            .Cascade(CascadeMode.Stop)
            .Must(NotSameId)
            .WithMessage("Parent and child id are same");

            RuleFor(model => (Connection)model)
                .Cascade(CascadeMode.Stop)
                .Must(FileExist)
                .WithMessage("There is no file for this child id");

            RuleFor(model => (Connection)model)
                .Cascade(CascadeMode.Stop)
                .Must(SupportingDocumentConfigExist)
                .WithMessage("There is no SupportingDocumentConfig for this parent id");
        }

        /// <summary>
        /// Comparison is case-sensitive, so a ParentEntityName of "supportingdocumentconfig" fails.
        /// </summary>
        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            Connection conn = arg1 as Connection;
            return conn.ParentEntityName == "SupportingDocumentConfig" && conn.ChildEntityName == "File";
        }

        /// <summary>
        /// Returns the negated repository lookup, so the rule fails once the same parent and child
        /// pair is already linked.
        /// </summary>
        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            Connection conn = arg1 as Connection;
            return !validationRepository.IsConnectionExists(conn.ParentEntityName, conn.ParentEntityID, conn.ChildEntityName, conn.ChildEntityID);
        }

        private bool NotSameId(EntityBase arg1)
        {
            Connection conn = arg1 as Connection;
            return conn.ParentEntityID != conn.ChildEntityID;
        }

        /// <summary>
        /// Depends only on the security context: a null UserId fails and any other value passes.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1)
        {
            return siteToken.GetSecurityContext().UserId is not null;
        }
        /// <summary>
        /// The repository result is cast to File before the null test. A null result means the
        /// child ID has no File record.
        /// </summary>
        private bool FileExist(EntityBase arg1)
        {
            Connection conn = arg1 as Connection;
            return (File)validationRepository.GetFullItemById(conn.ChildEntityID, "File", typeof(File)) is not null;
        }

        /// <summary>
        /// Delegates to the inherited Validate, so the result holds one message for each failed
        /// rule.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return base.Validate(entity);
        }
    }
}
