/*
 * Checks that a Connection links an existing SiteMap parent to an existing File child, and that
 * the request comes from a signed-in user. The constructor registers three rules in order: a login
 * check against the injected SecurityContext, a repository lookup of ParentEntityID as a SiteMap,
 * and a lookup of ChildEntityID as a File. IsSatisfiedby runs these rules through the inherited
 * Validate and returns every failure it collects.
 */
using FluentValidation;
using Selise.Ecap.Entity;
using Selise.Ecap.TagValidator;
using Selise.Ecap.Infrastructure;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.IoT;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.StorageService;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.SmartCity;

namespace TagValidators.TagBasedValidators.SmartCity.AuditTools.SiteMap
{
    public class FileOfSiteMap : ITagSpecificValidator<Connection>
    {
        /// <summary>
        /// Backs both existence rules, and each of those rules makes one GetFullItemById query per
        /// validation.
        /// </summary>
        private readonly IValidationRepository _validationRepository;
        private readonly ISimpleLogger _ecapLogger;
        /// <summary>
        /// Read on every validation, and only its UserId matters.
        /// </summary>
        private readonly SecurityContext _siteToken;

        public FileOfSiteMap(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            _validationRepository = validationRepository;
            _ecapLogger = ecapLogger;
            _siteToken = siteToken;
            // StopOnFirstFailure acts only within each rule's own chain, so the later rules still
            // run and one call can report up to three messages.
            RuleFor(model => model.ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
            RuleFor(model => model).Cascade(CascadeMode.StopOnFirstFailure).Must(model => ParentExist(model)).WithMessage("There is no Site Map for this parent id (FileOfSiteMap)");
            RuleFor(model => model).Cascade(CascadeMode.StopOnFirstFailure).Must(model => ChildExist(model)).WithMessage("There is no file for this child id (FileOfSiteMap)");
        }

        /// <summary>
        /// Looks up ChildEntityID under the "File" entity name and passes when a File comes back; a
        /// null result fails the rule.
        /// </summary>
        private bool ChildExist(EntityBase arg1)
        {
            Connection connection = arg1 as Connection;
            // The direct cast throws if the repository returns an object that is not a File.
            var childEntity = (File)_validationRepository.GetFullItemById(connection.ChildEntityID, "File", typeof(File));
            return childEntity != null;
        }

        private bool ParentExist(EntityBase arg1)
        {
            Connection connection = arg1 as Connection;
            // Same lookup pattern as ChildExist, against the "SiteMap" entity name with
            // ParentEntityID.
            var parentEntity = (Selise.AppSuite.DataDefination.Core.PrimaryEntities.SmartCity.SiteMap)_validationRepository.GetFullItemById(connection.ParentEntityID, "SiteMap", typeof(Selise.AppSuite.DataDefination.Core.PrimaryEntities.SmartCity.SiteMap));
            return parentEntity != null;
        }
        private bool NotSameId(EntityBase arg1)
        {
            Connection connection = arg1 as Connection;
            return connection.ParentEntityID != connection.ChildEntityID;
        }

        private bool IsNotNullOrEmpty(string arg)
        {
            return !string.IsNullOrEmpty(arg);
        }

        /// <summary>
        /// Both arguments, the Connection and its ChildEntityID, are ignored; only a null UserId
        /// fails.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return _siteToken.UserId != null;
        }

        /// <summary>
        /// The result's IsValid is false when any of the three rules failed.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Connection entity)
        {
            return base.Validate(entity);
        }
    }
}
