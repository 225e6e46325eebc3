/*
 * Checks whether a Connection linking a SupportingDocumentConfig parent to a File child may be
 * created. The constructor registers six FluentValidation rules over the entity cast to
 * Connection. IsSatisfiedby runs them through Validate and returns the collected result. The rules
 * read the current user from the injected SecurityContext and ask the injected repository about
 * existing links and about both entities by id.
 */
using Selise.Ecap.Infrastructure.Repository;
using Selise.Ecap.TagValidator;
using Selise.Ecap.Entity;
using FluentValidation;
using Selise.Ecap.Infrastructure;
using Selise.AppSuite.DataDefination.Core.Workflow;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.StorageService;

namespace TagValidators.TagBasedValidators.PRIVALIO
{
    public class FileOfSupportingDocumentConfigTagValidator : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public FileOfSupportingDocumentConfigTagValidator(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // Rules run in the order they are registered here, which is also the order their
            // messages appear in the result. Each rule holds a single Must, so StopOnFirstFailure
            // has nothing further to skip inside it. No type guard wraps these rules, so they
            // assume the entity is a Connection.
            base.RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsLoginUser).WithMessage("You are not LoggedIn user");


            base.RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsConnectionAlreadyExist).WithMessage("Connection already exists");

            base.RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsParentChildNameValid).WithMessage("ParentName or ChildName is invalid for this Tag");

            base.RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(NotSameId).WithMessage("Parent and child id are same");

            base.RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(FileExist).WithMessage("There is no file for this child id");

            base.RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(SupportingDocumentConfigExist).WithMessage("There is no SupportingDocumentConfig for this parent id");
        }

        /// <summary>
        /// In this two-argument Must form, arg1 is the whole entity and arg2 is the ParentEntityID
        /// the rule selects, which is not read. The match is exact and case-sensitive: parent
        /// "SupportingDocumentConfig" with child "File" passes, but child "file" or swapped names
        /// fail.
        /// </summary>
        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            var req = arg1 as Connection;
            return req.ParentEntityName == "SupportingDocumentConfig" && req.ChildEntityName == "File";
        }

        /// <summary>
        /// Passes only when the repository reports no link with this exact parent name, parent id,
        /// child name and child id. Despite the method name, the rule fails on a duplicate.
        /// </summary>
        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            var req = arg1 as Connection;
            return !validationRepository.IsConnectionExists(req.ParentEntityName, req.ParentEntityID, req.ChildEntityName, req.ChildEntityID);
        }

        private bool NotSameId(EntityBase arg1)
        {
            var req = arg1 as Connection;
            return req.ParentEntityID != req.ChildEntityID;
        }

        /// <summary>
        /// Passes for any non-null UserId and ignores the entity itself.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1)
        {
            return siteToken.UserId != null;
        }

        private bool FileExist(EntityBase arg1)
        {
            var request = arg1 as Connection;
            var file = (File)validationRepository.GetFullItemById(request.ChildEntityID, "File", typeof(File));
            return file != null;
        }

        /// <summary>
        /// Looks the parent up by ParentEntityID under the entity name "SupportingDocumentConfig",
        /// and a null lookup fails the rule. FileExist does the same for the child under "File".
        /// </summary>
        private bool SupportingDocumentConfigExist(EntityBase arg1)
        {
            var request = arg1 as Connection;
            var supportingDocumentConfig = (SupportingDocumentConfig)validationRepository.GetFullItemById(request.ParentEntityID, "SupportingDocumentConfig", typeof(SupportingDocumentConfig));
            return supportingDocumentConfig != null;
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
