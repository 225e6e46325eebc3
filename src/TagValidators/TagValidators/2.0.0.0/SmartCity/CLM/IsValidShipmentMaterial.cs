/*
 * Checks a ShipmentMaterial before it is accepted by running two independent rules registered in
 * the constructor. The first needs a signed-in user in the security context, and the second needs
 * MaterialName to be non-null and non-empty. IsSatisfiedby returns the result of both rules, so a
 * missing name and a missing user are reported together.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.SmartCity;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.TagValidator;

namespace TagValidators.TagBasedValidators.SmartCity.CLM
{
    /// <summary>
    /// Create a new <see cref="IsValidShipmentMaterial"/> to check validation 
    /// </summary>
    public class IsValidShipmentMaterial : ITagSpecificValidator<ShipmentMaterial>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISimpleLogger _ecapLogger;
        private readonly SecurityContext _siteToken;

        public IsValidShipmentMaterial(
            IValidationRepository validationRepository,
            ISimpleLogger ecapLogger,
            SecurityContext siteToken
            )
        {
            _validationRepository =
                    validationRepository;
            _ecapLogger = ecapLogger;
            _siteToken = siteToken;
            // MaterialName serves only as the anchor for the login check, since IsLoginUser never
            // reads the property value.
            RuleFor(model => model.MaterialName).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser)
                   .WithMessage("You are not LoggedIn user (IsValidShipmentMaterial)");
            // With StopOnFirstFailure, a null MaterialName fails NotNull and NotEmpty is not
            // evaluated, giving one error for this rule instead of two.
            RuleFor(model => model.MaterialName).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty()
                    .WithMessage("MaterialName name require (IsValidShipmentMaterial)");
        }

        /// <summary>
        /// Reads UserId each time validation runs, so the outcome follows the security context at
        /// call time.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return _siteToken.UserId != null;
        }

        /// <summary>
        /// Runs the rules declared in the constructor against the entity and returns every failure
        /// found.
        /// </summary>
        public override ValidationResult IsSatisfiedby(ShipmentMaterial entity)
        {
            return base.Validate(entity);
        }
    }
}
