/*
 * Checks a Connection that would link a SnApplicationBasket parent to a File child. The
 * constructor stores the repository and security context and registers six rules, and
 * IsSatisfiedby runs them through Validate. Login state comes from the SecurityContext, while the
 * duplicate and existence checks query the repository.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.SLSN;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.StorageService;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.TagValidator;

namespace TagValidators.TagBasedValidators.OBTADEX
{
    public class FileOfSnApplicationBasket : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public FileOfSnApplicationBasket(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
            // The two ParentEntityID rules use the two-argument Must overload, so their predicates
            // get the whole entity first and the property value second.
            RuleFor(model => (Connection)model).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
            RuleFor(model => ((Connection)model).ParentEntityID).Must(IsConnectionAlreadyExist).WithMessage("Connection already exists");
            RuleFor(model => ((Connection)model).ParentEntityID).Must(IsParentChildNameValid).WithMessage("ParentName or ChildName is invalid for this Tag");
            RuleFor(model => (Connection)model).Must(NotSameId).WithMessage("Parent and child id are same");
            RuleFor(model => (Connection)model).Must(ChildExist).WithMessage("Child does not exist with given ChildId");
            RuleFor(model => (Connection)model).Must(ParentExist).WithMessage("Parent does not exist with given ParentId");
        }

        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            var model = arg1 as Connection;
            // Exact, case-sensitive match: parent "SnApplicationBasket" with child "File" passes,
            // while parent "SnProductWorkflowPath" with child "File" fails. The ParentEntityID
            // argument goes unused.
            return model.ParentEntityName == "SnApplicationBasket" && model.ChildEntityName == "File";
        }

        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            var model = arg1 as Connection;
            // Passes only when the repository reports no link with the same parent name, parent
            // id, child name and child id, so duplicate links are rejected.
            return !validationRepository.IsConnectionExists(model.ParentEntityName, model.ParentEntityID, model.ChildEntityName, model.ChildEntityID);
        }

        private bool NotSameId(EntityBase arg1)
        {
            var model = arg1 as Connection;
            // Rejects self-links, e.g. parent id "42" with child id "42".
            return model.ParentEntityID != model.ChildEntityID;
        }

        private bool IsLoginUser(EntityBase arg1)
        {
            // Ignores the entity and passes when the SecurityContext captured at construction has
            // a non-null UserId.
            return siteToken.UserId != null;
        }

        private bool ChildExist(EntityBase arg1)
        {
            var model = arg1 as Connection;
            // A null lookup result under type name "File" means the child is missing and fails the
            // rule.
            var data = (File)validationRepository.GetFullItemById(model.ChildEntityID, "File",typeof(File));
            return data != null;
        }

        private bool ParentExist(EntityBase arg1)
        {
            var model = arg1 as Connection;
            var data = (SnApplicationBasket)validationRepository.GetFullItemById(model.ParentEntityID, "SnApplicationBasket",typeof(SnApplicationBasket));
            return data != null;
        }

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return this.Validate(entity);
        }
    }
}
