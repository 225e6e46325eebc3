/*
 * Validates a Vehicle entity: constructor rules require a logged-in user and a non-empty Name,
 * Status and Key. IsSatisfiedby runs them through Validate, which collects the failures into one
 * ValidationResult.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Ecap.TagValidator;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.SmartCity;

namespace TagValidators.TagBasedValidators.SmartCity.CLM
{
    public class IsValidVehicle : ITagSpecificValidator<Vehicle>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISimpleLogger _ecapLogger;
        private readonly SecurityContext _siteToken;

        public IsValidVehicle(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            _validationRepository = validationRepository;
            _ecapLogger = ecapLogger;
            _siteToken = siteToken;

            // Name carries two separate rules. The login check ignores the Name value and looks
            // only at the security context, so a caller with no UserId who sends an empty Name can
            // get both failures.
            RuleFor(model => model.Name)
          .Cascade(CascadeMode.StopOnFirstFailure)
          .Must(IsLoginUser)
          .WithMessage("You are not LoggedIn user (IsValidVehicle)");

            // StopOnFirstFailure keeps a null Name from also failing NotEmpty. Only NotEmpty
            // carries the custom text.
            RuleFor(model => model.Name)
        .Cascade(CascadeMode.StopOnFirstFailure)
        .NotNull()
        .NotEmpty()
        .WithMessage("Name require (IsValidVehicle)");

            RuleFor(model => model.Status)
        .Cascade(CascadeMode.StopOnFirstFailure)
        .NotNull()
        .NotEmpty()
        .WithMessage("Status require (IsValidVehicle)");

            RuleFor(model => model.Key)
        .Cascade(CascadeMode.StopOnFirstFailure)
        .NotNull()
        .NotEmpty()
        .WithMessage("Key require (IsValidVehicle)");
        }

        private bool IsLoginUser(Dalsalix.Ecap.Entity.EntityBase arg1, string arg2)
        {
            return _siteToken.UserId != null;
        }

        public override ValidationResult IsSatisfiedby(Vehicle entity)
        {
            return Validate(entity);
        }
    }
}
