/*
 * Validates a Category with FluentValidation rules registered once in the constructor and run each
 * time IsSatisfiedby calls Validate. Parent and Child must pass the shared ValidatorHelpers
 * checks, and DenormPath is checked only when it holds text. A further rule fails whenever the
 * injected security context has no user id.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.OBTADEX;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.TagValidator;
using Dalsalix.Ecap.Velocity;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators.TagBasedValidators.OBTADEX
{
    class IsASLSNCategory : ITagSpecificValidator<Category>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public IsASLSNCategory(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // The rules apply only when the runtime type is exactly Category, so a subclass
            // instance skips every rule below.
            When(model => model.GetType() == typeof(Category), () =>
            {
                // This rule is separate from the Parent rule below, so a missing user id adds its
                // message without stopping the Parent content checks.
                RuleFor(model => model.Parent).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsLoginUser).WithMessage("You are not logged in user");

                // With StopOnFirstFailure each chain reports at most its first failing check, and
                // the later helpers are skipped.
                RuleFor(p => p.Parent).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                    .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                    .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE");

                RuleFor(p => p.Child).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                    .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                    .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE");

                // A null or empty DenormPath skips these checks.
                When(p => !string.IsNullOrEmpty(p.DenormPath), () =>
                {
                    RuleFor(p => p.DenormPath).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                    .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE");
                });

            });

        }

        /// <summary>
        /// Both arguments are ignored, so the result depends only on the security context.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null;
        }

        public override ValidationResult IsSatisfiedby(Category entity)
        {
            return Validate(entity);
        }


    }
}
