/*
 * Validates an Observation entity by requiring a logged-in user and a non-empty AuditId. Both
 * rules select AuditId but are independent, so both are evaluated on every call.
 */
using FluentValidation;
using FluentValidation.Results;
using Selise.Ecap.Entity;
using Selise.Ecap.Infrastructure;
using Selise.Ecap.TagValidator;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.SmartCity;

namespace TagValidators.TagBasedValidators.SmartCity.AuditTools.Observation
{
    [ValidationTag("IsValidObservation")]
    public class IsValidObservation : ITagSpecificValidator<Selise.AppSuite.DataDefination.Core.PrimaryEntities.SmartCity.Observation>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISimpleLogger _ecapLogger;
        private readonly SecurityContext _siteToken;

        public IsValidObservation(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            _validationRepository = validationRepository;
            _ecapLogger = ecapLogger;
            _siteToken = siteToken;

            RuleFor(model => model.AuditId).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user (IsValidObservation)");

            // WithMessage attaches only to NotEmpty. A null AuditId stops at NotNull and reports
            // NotNull's default message, while an empty value reports the custom one.
            RuleFor(model => model.AuditId).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty().WithMessage("AuditId require (IsValidObservation)");
        }


        /// <summary>
        /// The AuditId value passed as arg2 is ignored; only the security context's UserId matters.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return _siteToken.UserId != null;
        }

        public override ValidationResult IsSatisfiedby(Selise.AppSuite.DataDefination.Core.PrimaryEntities.SmartCity.Observation entity)
        {
            return Validate(entity);
        }
    }

}
