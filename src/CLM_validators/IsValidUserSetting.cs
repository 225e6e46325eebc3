/*
 * Validates a UserSetting entity with FluentValidation rules that the constructor registers.
 * IsSatisfiedby runs those rules through Validate and returns the resulting ValidationResult. One
 * rule requires the security context to carry a user id. The others require UserId, AppId,
 * ObjectId and Setting to be non-empty.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Ecap.TagValidator;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.SmartCity;

namespace TagValidators.TagBasedValidators.SmartCity.CLM
{
    public class IsValidUserSetting : ITagSpecificValidator<UserSetting>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISimpleLogger _ecapLogger;
        private readonly SecurityContext _siteToken;

        public IsValidUserSetting(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            _validationRepository = validationRepository;
            _ecapLogger = ecapLogger;
            _siteToken = siteToken;

            // The ItemId value reaches IsLoginUser but is never inspected, so this rule fails only
            // when the security context has no UserId.
            RuleFor(model => model.ItemId)
          .Cascade(CascadeMode.StopOnFirstFailure)
          .Must(IsLoginUser)
          .WithMessage("You are not LoggedIn user (IsValidUserSetting)");

            // StopOnFirstFailure applies only inside this chain, so a null value stops at NotNull.
            // The custom message is attached to NotEmpty only, so a null value reports NotNull's
            // default message instead.
            RuleFor(model => model.UserId)
        .Cascade(CascadeMode.StopOnFirstFailure)
        .NotNull()
        .NotEmpty()
        .WithMessage("UserId required (IsValidUserSetting)");

            RuleFor(model => model.AppId)
        .Cascade(CascadeMode.StopOnFirstFailure)
        .NotNull()
        .NotEmpty()
        .WithMessage("AppId required (IsValidUserSetting)");

            RuleFor(model => model.ObjectId)
        .Cascade(CascadeMode.StopOnFirstFailure)
        .NotNull()
        .NotEmpty()
        .WithMessage("ObjectId required (IsValidUserSetting)");

            RuleFor(model => model.Setting)
        .Cascade(CascadeMode.StopOnFirstFailure)
        .NotNull()
        .NotEmpty()
        .WithMessage("Setting required (IsValidUserSetting)");
        }

        private bool IsLoginUser(Dalsalix.Ecap.Entity.EntityBase arg1, string arg2)
        {
            return _siteToken.UserId != null;
        }

        public override ValidationResult IsSatisfiedby(UserSetting entity)
        {
            return Validate(entity);
        }
    }
}
