/*
 * Validates a Connection whose parent is an Audit and whose child is a SiteMap. It checks that the
 * caller is logged in, then makes one repository lookup per end, casting each result to the
 * expected entity type; a lookup that returns nothing fails its rule. The alias inside the
 * namespace binds SiteMap to the SmartCity entity type. Audit is fully qualified because the bare
 * name would resolve to the enclosing namespace. IsSatisfiedby takes a Connection and returns the
 * combined result of Validate.
 */
using FluentValidation;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.SmartCity;
using Selise.Ecap.Entity;
using Selise.Ecap.Infrastructure;
using Selise.Ecap.TagValidator;

namespace TagValidators.TagBasedValidators.SmartCity.AuditTools.Audit
{
    using SiteMap = Selise.AppSuite.DataDefination.Core.PrimaryEntities.SmartCity.SiteMap;
    public class SiteMapOfAudit : ITagSpecificValidator<Connection>
    {
        /// <summary>
        /// Loads the Audit parent and the SiteMap child for the existence rules.
        /// </summary>
        private readonly IValidationRepository _validationRepository;
        private readonly ISimpleLogger _ecapLogger;
        /// <summary>
        /// Only UserId is read from this, by IsLoginUser.
        /// </summary>
        private readonly SecurityContext _siteToken;


        public SiteMapOfAudit(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
          
            _validationRepository = validationRepository;
            _ecapLogger = ecapLogger;
            _siteToken = siteToken;

            // The login rule hangs on ChildEntityID, but IsLoginUser ignores that value.
            RuleFor(model => ((Connection)model).ChildEntityID)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsLoginUser).WithMessage("You are not LoggedIn user");

            RuleFor(model => (Connection)model)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ParentExist).WithMessage("There is no Site Map for this parent id (SiteMapOfAudit)");

            // A missing SiteMap child adds "There is no file for this child id (SiteMapOfAudit)".
            RuleFor(model => (Connection)model)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ChildExist).WithMessage("There is no file for this child id (SiteMapOfAudit)");


        }

        private bool ChildExist(EntityBase arg1)
        {
            Connection entity = arg1 as Connection;
            // The child is fetched by ChildEntityID under the name "SiteMap"; a null result fails
            // the rule.
            SiteMap item = (SiteMap)_validationRepository.GetFullItemById(entity.ChildEntityID, "SiteMap", typeof (SiteMap));
            return item != null;
        }

        private bool ParentExist(EntityBase arg1)
        {
            Connection entity = arg1 as Connection;
            // The parent is fetched by ParentEntityID under the name "Audit" and must be non-null
            // to pass.
            Selise.AppSuite.DataDefination.Core.PrimaryEntities.SmartCity.Audit item = (Selise.AppSuite.DataDefination.Core.PrimaryEntities.SmartCity.Audit)_validationRepository.GetFullItemById(entity.ParentEntityID, "Audit", typeof (Selise.AppSuite.DataDefination.Core.PrimaryEntities.SmartCity.Audit));
            return item != null;
        }

        private bool NotSameId(EntityBase arg1)
        {
            Connection entity = arg1 as Connection;
            // Passes only when the parent and child ids differ.
            return entity.ParentEntityID != entity.ChildEntityID;
        }

        private bool IsNotNullOrEmpty(string arg)
        {
            // Returns true for any non-empty string, whitespace included.
            return !string.IsNullOrEmpty(arg);
        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            // A null UserId marks an anonymous caller and fails the rule.
            return _siteToken.UserId != null;
        }

        /// <summary>
        /// Runs all three rules on the Connection and returns every failure they produce.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Connection entity)
        {
            return Validate(entity);
        }
    }

}
