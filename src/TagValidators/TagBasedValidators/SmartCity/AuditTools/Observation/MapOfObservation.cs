/*
 * Validates a Connection whose parent must be an Observation and whose child must be a SiteMap.
 * The constructor registers a login check plus one repository lookup for each end of the link.
 * IsSatisfiedby returns their combined result from Validate. A lookup counts as success whenever
 * the repository returns a non-null item for the given id, entity name and type.
 */
using FluentValidation;
using FluentValidation.Results;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.SmartCity;
using Selise.Ecap.Entity;
using Selise.Ecap.Infrastructure;
using Selise.Ecap.TagValidator;

namespace TagValidators.TagBasedValidators.SmartCity.AuditTools.Observation
{
    /// <summary>
    /// The tag name and the class name differ here: the attribute carries AttachmentOfObservation.
    /// </summary>
    [ValidationTag("AttachmentOfObservation")]
    public class MapOfObservation : ITagSpecificValidator<Connection>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISimpleLogger _ecapLogger;
        private readonly SecurityContext _siteToken;

        public MapOfObservation(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            _validationRepository = validationRepository;
            _ecapLogger = ecapLogger;
            _siteToken = siteToken;


            RuleFor(model => model.ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");

            // All three rules run on each call. If both the Observation and the SiteMap are
            // missing, the result holds two errors, one from each lookup rule.
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ParentExist).WithMessage("There is no Site Map for this parent id (MapOfObservation)");

            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ChildExist).WithMessage("There is no file for this child id (MapOfObservation)");
        }

        private bool ChildExist(EntityBase arg1)
        {
            var connectionObject = arg1 as Connection;

            var s = (SiteMap)_validationRepository.GetFullItemById(connectionObject.ChildEntityID, "SiteMap",
                                                                      typeof(SiteMap));
            return s != null;
        }


        private bool ParentExist(EntityBase arg1)
        {
            var connectionObject = arg1 as Connection;
            // Fully qualified because Observation is also the last segment of this file's
            // namespace.
            var s = (Selise.AppSuite.DataDefination.Core.PrimaryEntities.SmartCity.Observation)_validationRepository.GetFullItemById(connectionObject.ParentEntityID, "Observation",
                                                                      typeof(Selise.AppSuite.DataDefination.Core.PrimaryEntities.SmartCity.Observation));
            return s != null;
        }

        /// <summary>
        /// Expects a Connection: the as-cast gives null for any other type, and reading its ids
        /// would then throw.
        /// </summary>
        private bool NotSameId(EntityBase arg1)
        {
            var connectionObject = arg1 as Connection;
            return connectionObject.ParentEntityID != connectionObject.ChildEntityID;
        }

        private bool IsNotNullOrEmpty(string arg)
        {
            return !string.IsNullOrEmpty(arg);
        }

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
