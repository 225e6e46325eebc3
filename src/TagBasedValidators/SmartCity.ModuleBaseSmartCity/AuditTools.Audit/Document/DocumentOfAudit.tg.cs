/*
 * Validates a Connection from an audit as parent to a stored file as child. The caller must be
 * signed in, ParentEntityID must name an Audit, and ChildEntityID must name a File. Because the
 * validator is typed to Connection, the rules apply without any runtime type filter. IsSatisfiedby
 * runs all three through Validate into one result, and each existence message carries a tag naming
 * this validator.
 */
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.SmartCity;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.StorageService;
using Selise.AppSuite.DataDefination.Core.SecurityEntities;
using Selise.Ecap.Infrastructure;
using Selise.Ecap.TagValidator;
using Selise.Ecap.Entity;
using FluentValidation;

namespace TagValidators.TagBasedValidators.SmartCity.AuditTools.Audit
{
    public class DocumentOfAudit : ITagSpecificValidator<Connection>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISimpleLogger _ecapLogger;
        private readonly SecurityContext _siteToken;
        public DocumentOfAudit(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this._validationRepository = validationRepository;
            this._ecapLogger = ecapLogger;
            this._siteToken = siteToken;

            // IsLoginUser reads the security context instead of the child ID that is the rule's
            // target. The rules are independent, so both existence checks still run when sign-in
            // fails.
            RuleFor(model => model.ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser)
                .WithMessage("You are not LoggedIn user");
            RuleFor(model => model).Cascade(CascadeMode.StopOnFirstFailure).Must(ParentExist)
                .WithMessage("There is no audit for this parent id (Document-Of-Audit)");
            RuleFor(model => model).Cascade(CascadeMode.StopOnFirstFailure).Must(ChildExist)
                .WithMessage("There is no document for this child id (Document-Of-Audit)");
        }
        private bool ChildExist(EntityBase arg1)
        {
            // This cast always succeeds, because the rule is declared on Connection itself.
            var entity = (Connection)arg1;

            // The child is looked up as a File. A null result from the repository fails the rule.
            var personEntity = (File)_validationRepository.GetFullItemById(entity.ChildEntityID, "File", typeof(File));
            return personEntity != null;
        }

        private bool ParentExist(EntityBase arg1)
        {
            var entity = (Connection)arg1;
            // The full type name is needed because within this namespace a bare Audit would
            // resolve to the namespace of the same name.
            var clientSiteEntity = (Selise.AppSuite.DataDefination.Core.PrimaryEntities.SmartCity.Audit)_validationRepository.GetFullItemById(entity.ParentEntityID, "Audit", typeof(Selise.AppSuite.DataDefination.Core.PrimaryEntities.SmartCity.Audit));
            return clientSiteEntity != null;
        }
        private bool NotSameId(EntityBase arg1)
        {
            var entity = (Connection)arg1;
            return (entity.ParentEntityID != entity.ChildEntityID);
        }
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            // Any non-null UserId passes this check.
            return _siteToken.UserId != null;
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Connection entity)
        {
            return Validate(entity);
        }
    }
}
