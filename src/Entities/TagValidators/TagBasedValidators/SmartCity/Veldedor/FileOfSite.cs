/*
 * Accepts a Connection from a ClientPlace parent to a File child only when a user is signed in and
 * both ids resolve through the validation repository. Three single-check rules are built once in
 * the constructor and each is evaluated on every call, so failures accumulate rather than stop at
 * the first one. The lookups use the shared repository, the sign-in check uses the injected
 * security context, and IsSatisfiedby returns whatever Validate collects.
 */
using FluentValidation;
using FluentValidation.Results;
using Selise.Ecap.Entity;
using Selise.Ecap.Infrastructure;
using Selise.Ecap.Infrastructure.Repository.Contracts;
using Selise.Ecap.TagValidator;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.SmartCity;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.StorageService;

namespace TagValidators.TagBasedValidators.SmartCity.Veldedor
{
    public class FileOfSite : ITagSpecificValidator<Connection>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISimpleLogger _ecapLogger;
        private readonly SecurityContext _siteToken;
        public FileOfSite(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            _validationRepository = validationRepository;
            _ecapLogger = ecapLogger;
            _siteToken = siteToken;

            // ChildEntityID is only the property the rule is attached to, and its value is not
            // examined.
            RuleFor(model => ((Connection)model).ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ParentExist).WithMessage("There is no Site Map for this parent id (FileOfSite)");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ChildExist).WithMessage("There is no file for this child id (FileOfSite)");

        }
        private bool ChildExist(EntityBase arg1)
        {
            Connection model = arg1 as Connection;
            // Loads the item by ChildEntityID, entity name and type; a null result means no such
            // file, and the rule fails.
            File entity = (File)_validationRepository.GetFullItemById(model.ChildEntityID, "File", typeof(File));
            return entity != null;
        }
        private bool ParentExist(EntityBase arg1)
        {
            Connection model = arg1 as Connection;
            // Makes the same check on the parent side, against ClientPlace rather than File.
            ClientPlace entity = (ClientPlace)_validationRepository.GetFullItemById(model.ParentEntityID, "ClientPlace", typeof(ClientPlace));
            return entity != null;
        }
        private bool NotSameId(EntityBase arg1)
        {
            Connection model = arg1 as Connection;
            return model.ParentEntityID != model.ChildEntityID;
        }
        private bool IsNotNullOrEmpty(string arg)
        {
            return !string.IsNullOrEmpty(arg);
        }
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            // True for any non-null UserId on the context, whatever connection is passed in.
            return this._siteToken.UserId != null; ;
        }
        public override ValidationResult IsSatisfiedby(Connection entity)
        {
            return Validate(entity);
        }

    }
}
