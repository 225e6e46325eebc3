/*
 * Validates a Connection whose parent should be a ClientSite and whose child should be an Audit.
 * Three rules are set up once in the constructor: a login check on the security context, then a
 * repository lookup for each end of the link. Each lookup treats a null result as failure.
 * Validate, reached through IsSatisfiedby, collects failures from all three rules rather than
 * stopping at the first.
 */
using FluentValidation;
using FluentValidation.Results;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.SmartCity;
using Selise.Ecap.Entity;
using Selise.Ecap.Infrastructure;
using Selise.Ecap.TagValidator;

namespace TagValidators.TagBasedValidators.SmartCity.AuditTools.ClientSite
{
    using Audit = Selise.AppSuite.DataDefination.Core.PrimaryEntities.SmartCity.Audit;
    [ValidationTag("AuditOfClientSite")]
    public class AuditOfClientSite : ITagSpecificValidator<Connection>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISimpleLogger _ecapLogger;
        /// <summary>
        /// Read on every validation through IsLoginUser, so its UserId at the moment Validate runs
        /// decides the login rule.
        /// </summary>
        private readonly SecurityContext _siteToken;

        public AuditOfClientSite(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            _validationRepository = validationRepository;
            _ecapLogger = ecapLogger;
            _siteToken = siteToken;


            RuleFor(model => model.ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");

            // The model is cast to Connection so that the whole entity, not one property, reaches
            // ParentExist. For this Connection-typed validator the cast changes nothing.
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ParentExist).WithMessage("There is no Site Map for this parent id (AuditOfClientSite)");

            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ChildExist).WithMessage("There is no file for this child id (AuditOfClientSite)");
        }

        private bool ChildExist(EntityBase arg1)
        {
            var connectionObject = arg1 as Connection;

            // The alias at the top of the namespace fixes Audit to the SmartCity entity type. A
            // null lookup result fails the rule.
            var s = (Audit)_validationRepository.GetFullItemById(connectionObject.ChildEntityID, "Audit",
                                                                      typeof(Audit));
            return s != null;
        }


        private bool ParentExist(EntityBase arg1)
        {
            var connectionObject = arg1 as Connection;
            // Fully qualified because ClientSite is also the last segment of this file's
            // namespace, where the bare name would refer to the namespace.
            var s = (Selise.AppSuite.DataDefination.Core.PrimaryEntities.SmartCity.ClientSite)_validationRepository.GetFullItemById(connectionObject.ParentEntityID, "ClientSite",
                                                                      typeof(Selise.AppSuite.DataDefination.Core.PrimaryEntities.SmartCity.ClientSite));
            return s != null;
        }

        private bool NotSameId(EntityBase arg1)
        {
            var connectionObject = arg1 as Connection;
            return connectionObject.ParentEntityID != connectionObject.ChildEntityID;
        }

        private bool IsNotNullOrEmpty(string arg)
        {
            return !string.IsNullOrEmpty(arg);
        }

        /// <summary>
        /// Only the security context decides the result; the entity and ChildEntityID arguments are
        /// ignored.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return _siteToken.UserId != null;
        }

        public override ValidationResult IsSatisfiedby(Connection entity)
        {
            return Validate(entity);
        }
    }
}
