/*
 * Checks a ShipmentLeanCard before it is accepted: IsSatisfiedby runs the FluentValidation rules
 * registered in the constructor and returns their combined ValidationResult. One rule fails when
 * the current security context has no UserId. The others require ActivityId, ProjectId, SiteId and
 * ShipmentId to be non-null and non-empty.
 */
using FluentValidation;
using FluentValidation.Results;
using Selise.Ecap.Entities.PrimaryEntities;
using Selise.Ecap.Entities.PrimaryEntities.QA;
using Selise.Ecap.Entities.PrimaryEntities.SCM;
using Selise.Ecap.Entities.PrimaryEntities.SmartCity;
using Selise.Ecap.Entities.PrimaryEntities.SmartCity.QA.Cdp;
using Selise.Ecap.Entities.PrimaryEntities.SmartCity.QC;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.GraphQL.Entity;

namespace TagValidators
{
    public class IsValidShipmentLeanCard : ITagSpecificValidator<ShipmentLeanCard>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly Selise.Ecap.Infrastructure.ISecurityContextProvider _siteToken;

        public IsValidShipmentLeanCard(IValidationRepository validationRepository, Selise.Ecap.Infrastructure.ISecurityContextProvider siteToken)
        {
            _validationRepository = validationRepository;
            _siteToken = siteToken;

            // ActivityId only anchors this rule, so a failure is reported under that property
            // while its value is never read; the security context is fetched on each validation
            // call, not at construction.
            RuleFor(model => model.ActivityId).Cascade(CascadeMode.Stop).Must(IsLoginUser)
            .WithMessage("You are not LoggedIn user (ShipmentLeanCard)");
            // WithMessage attaches only to NotEmpty, so with Cascade Stop a null value fails
            // NotNull first and reports that validator's default message; an empty value gets the
            // custom text.
            RuleFor(model => model.ActivityId).Cascade(CascadeMode.Stop)
            .NotNull()
            .NotEmpty()
            .WithMessage("ActivityId require (ShipmentLeanCard)");
            RuleFor(model => model.ProjectId).Cascade(CascadeMode.Stop).NotNull()
            .NotEmpty()
            .WithMessage("ProjectId require (ShipmentLeanCard)");

            RuleFor(model => model.SiteId).Cascade(CascadeMode.Stop).NotNull().NotEmpty()
                        .WithMessage("SiteId require (ShipmentLeanCard)");
            RuleFor(model => model.ShipmentId).Cascade(CascadeMode.Stop).NotNull().NotEmpty()
                         .WithMessage("ShipmentId require (ShipmentLeanCard)");
        }

        /// <summary>
        /// Both the entity and the property value are ignored, and any non-null UserId in the
        /// current context passes.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return _siteToken.GetSecurityContext().UserId != null;
        }

        public override ValidationResult IsSatisfiedby(ShipmentLeanCard entity)
        {
            return base.Validate(entity);
        }
    }
}
