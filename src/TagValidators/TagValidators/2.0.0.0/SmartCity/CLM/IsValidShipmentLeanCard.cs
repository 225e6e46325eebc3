/*
 * Checks a ShipmentLeanCard before it is accepted. The constructor registers five independent
 * rules: one that needs a signed-in user in the security context, and four that need ActivityId,
 * ProjectId, SiteId and ShipmentId to be non-null and non-empty. IsSatisfiedby runs every
 * registered rule and returns them together, so one call can report several failures.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.SmartCity;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.TagValidator;

namespace TagValidators.TagBasedValidators.SmartCity.CLM
{
    public class IsValidShipmentLeanCard : ITagSpecificValidator<ShipmentLeanCard>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISimpleLogger _ecapLogger;
        private readonly SecurityContext _siteToken;
        public IsValidShipmentLeanCard(
            IValidationRepository validationRepository,
            ISimpleLogger ecapLogger,
            SecurityContext siteToken
            )
        {
            _validationRepository = validationRepository;
            _ecapLogger = ecapLogger;
            _siteToken = siteToken;
            // The login check is attached to ActivityId only because a rule needs a property to
            // hang on. IsLoginUser ignores that value, so the check still runs when ActivityId is
            // null.
            RuleFor(model => model.ActivityId).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser)
                    .WithMessage("You are not LoggedIn user (ShipmentLeanCard)");
            // This is a separate rule chain, so a failed login check does not stop it.
            // StopOnFirstFailure halts only later validators in this chain: a null ActivityId
            // fails NotNull, and NotEmpty is skipped.
            RuleFor(model => model.ActivityId).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty()
                    .WithMessage("ActivityId require (ShipmentLeanCard)");
            RuleFor(model => model.ProjectId).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty()
                     .WithMessage("ProjectId require (ShipmentLeanCard)");
            RuleFor(model => model.SiteId).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty()
                    .WithMessage("SiteId require (ShipmentLeanCard)");
            RuleFor(model => model.ShipmentId).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty()
                    .WithMessage("ShipmentId require (ShipmentLeanCard)");
        }
        /// <summary>
        /// The result depends only on UserId in the security context at the moment the rule runs;
        /// both arguments are unused.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return _siteToken.UserId != null;
        }
        public override ValidationResult IsSatisfiedby(ShipmentLeanCard entity)
        {
            return base.Validate(entity);
        }
    }
}
