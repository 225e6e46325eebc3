/*
 * Checks that a Connection points to a document. The caller must be signed in, ParentExist must
 * accept the connection, and the child ID must load as a File from the validation repository. The
 * three rules are independent, so one failing does not stop the others, and IsSatisfiedby returns
 * every failure from the inherited Validate.
 */
using Dalsalix.Ecap.Entities.PrimaryEntities;
using Dalsalix.Ecap.Entities.PrimaryEntities.PlatformDataService;
using FluentValidation;
using Dalsalix.Ecap.Entities.PrimaryEntities.CloudProvider;
using Dalsalix.Ecap.Entities.PrimaryEntities.StorageService;
using Dalsalix.Ecap.GraphQL.Entity;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;

namespace TagValidators
{
    public partial class DocumentOfClientSite : ITagSpecificValidator<Connection>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISecurityContextProvider _siteToken;

        public DocumentOfClientSite(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            _validationRepository = validationRepository;
            _siteToken = siteToken;

            RuleFor(model => model.ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
            // The model is already a Connection here, so the cast changes nothing. The rule hands
            // the predicate the whole entity rather than a single property value.
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ParentExist).WithMessage("There is no ClientSite for this parent id (DocumentOfClientSite)");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ChildExist).WithMessage("There is no document for this child id (DocumentOfClientSite)");
        }

        private bool ChildExist(EntityBase arg1)
        {
            var model = arg1 as Connection;
            // The item is requested under the entity name "File". A null result fails the rule
            // with the document message.
            var fileItem = (File)_validationRepository.GetFullItemById(model.ChildEntityID, "File", typeof(File));
            return fileItem != null;
        }

        private bool NotSameId(EntityBase arg1)
        {
            var model = arg1 as Connection;
            return (!(model.ParentEntityID == model.ChildEntityID));
        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return _siteToken.GetSecurityContext().UserId != null;
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Connection entity)
        {
            return base.Validate(entity);
        }
    }
}
