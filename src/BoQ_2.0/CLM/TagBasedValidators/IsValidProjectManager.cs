/*
 * Validates a ProjectManager with two rules. One checks that the security context has a user, and
 * the other checks that ManagerName is not null, empty or whitespace. IsSatisfiedby runs both
 * rules and returns their combined result.
 */
using FluentValidation;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.SmartCity;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.TagValidator;

namespace TagValidators.TagBasedValidators.SmartCity.CLM
{
    public class IsValidProjectManager : ITagSpecificValidator<ProjectManager>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISimpleLogger _ecapLogger;
        private readonly SecurityContext _siteToken;

        public IsValidProjectManager(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            _validationRepository = validationRepository;
            _ecapLogger = ecapLogger;
            _siteToken = siteToken;

            // The name argument is ignored, so this fails for any entity whenever UserId is null,
            // and the failure is reported under ManagerName.
            RuleFor(model => model.ManagerName).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user (IsValidProjectManager)");
            // When the name is null, the chain stops after NotNull, so only one error is reported.
            RuleFor(model => model.ManagerName).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty().WithMessage("ManagerName require (IsValidProjectManager)");
        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return _siteToken.UserId != null;
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(ProjectManager entity)
        {
            return Validate(entity);
        }
    }
}
