/*
 * Validates an Incident: the caller must be logged in, and Remark, SiteId and ShipmentId must be
 * present. Each RuleFor is an independent rule, so one call can report several failures at once.
 * IsSatisfiedby runs them all through Validate.
 */
using FluentValidation;
using FluentValidation.Results;
using Selise.Ecap.Entities.PrimaryEntities.ALFRED.Security;
using Selise.Ecap.Entities.PrimaryEntities.Security;
using Selise.Ecap.Entities.PrimaryEntities.SmartCity;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;

namespace TagValidators.TagBasedValidators.SmartCity.CLM
{
    public class IsValidIncident : ITagSpecificValidator<Selise.Ecap.Entities.PrimaryEntities.SmartCity.Incident>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISecurityContextProvider _siteToken;

        public IsValidIncident(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this._validationRepository = validationRepository;
            this._siteToken = siteToken;

            // Remark only anchors this rule. IsLoginUser ignores its value and checks the security
            // context, and any failure is reported under Remark.
            RuleFor(model => model.Remark)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsLoginUser).WithMessage("You are not LoggedIn user (IsValidIncident)");
            // WithMessage applies only to NotEmpty. With StopOnFirstFailure, a null Remark stops
            // at NotNull and gets FluentValidation's default message, while "" fails NotEmpty and
            // gets the custom one. SiteId and ShipmentId behave the same way.
            RuleFor(model => model.Remark)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .NotNull()
                .NotEmpty().WithMessage("Remark require (IsValidIncident)");

            RuleFor(model => model.SiteId)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .NotNull()
                .NotEmpty().WithMessage("Site Id require (IsValidIncident)");
            
            RuleFor(model => model.ShipmentId)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .NotNull()
                .NotEmpty().WithMessage("Shipment Id require (IsValidIncident)");

        }

        /// <summary>
        /// Any non-null UserId counts as logged in, including an empty string.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return _siteToken.GetSecurityContext().UserId != null;
        }

        public override ValidationResult IsSatisfiedby(Selise.Ecap.Entities.PrimaryEntities.SmartCity.Incident entity)
        {
            return Validate(entity);
        }
    }
}
