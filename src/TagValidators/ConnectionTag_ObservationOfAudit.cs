/*
 * Validates a Connection that links an audit (parent) to an observation (child). The constructor
 * registers three independent rules on the typed Connection, and IsSatisfiedby runs them through
 * Validate. The first rule needs a non-null UserId in the current security context, the second
 * uses ParentExist, and the third requires the child id to resolve to an Observation in the
 * repository. All failing rules report together, because each rule's cascade mode only stops later
 * validators within that rule.
 */
using FluentValidation;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Entities.PrimaryEntities.StorageService;
using Selise.Ecap.Entities.PrimaryEntities.SmartCity;
using Selise.Ecap.Entities.PrimaryEntities.DataStore;
using Selise.Ecap.Entities.PrimaryEntities.Structure;
using Selise.Ecap.Entities.PrimaryEntities.PlatformDataService;
using Selise.Ecap.Infrastructure;

namespace TagValidators
{
    public partial class ObservationOfAudit : ITagSpecificValidator<Connection>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISecurityContextProvider _siteToken;
        /// <summary>
        /// Rules are built once per instance, and the security context is read again on every
        /// validation.
        /// </summary>
        public ObservationOfAudit(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            _validationRepository = validationRepository;
            _siteToken = siteToken;

            RuleFor(model => model.ChildEntityID)
            .Cascade(CascadeMode.StopOnFirstFailure)
            .Must(IsLoginUser)
              .WithMessage("You are not LoggedIn user");

            RuleFor(model => model)
              .Cascade(CascadeMode.StopOnFirstFailure)
              .Must(ParentExist).WithMessage("There is no Site Map for this parent id (ObservationOfAudit)");

            RuleFor(model => model)
              .Cascade(CascadeMode.StopOnFirstFailure)
              .Must(ChildExist).WithMessage("There is no file for this child id (ObservationOfAudit)");
        }

        bool ChildExist(EntityBase arg1)
        {
            Connection connection = arg1 as Connection;
            // Despite the variable name, the lookup uses the Observation entity name and type, so
            // a File with this id does not satisfy the rule.
            var file = _validationRepository.GetFullItemById(connection.ChildEntityID, nameof(Observation), typeof(Observation));
            if (file == null) return false;
            return true;
        }

        bool NotSameId(EntityBase arg1)
        {
            Connection connection = arg1 as Connection;
            return connection.ParentEntityID != connection.ChildEntityID;
        }

        bool IsNotNullOrEmpty(string arg)
        {
            return !string.IsNullOrEmpty(arg);
        }

        /// <summary>
        /// Both arguments are ignored. Only a null UserId fails, so a context whose UserId is an
        /// empty string still passes.
        /// </summary>
        bool IsLoginUser(EntityBase arg1, string arg2)
        {
            var token = _siteToken.GetSecurityContext();
            return token.UserId != null;
        }

        /// <summary>
        /// Validate applies the three constructor rules in their registration order and gathers
        /// every failure into the returned result.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Connection entity)
        {
            return this.Validate(entity);
        }
    }
}
