/*
 * Validates a CustomerLegalInfoDenormalized through FluentValidation rules that the constructor
 * registers once from the injected repository, logger and security context. IsSatisfiedby runs
 * them on demand. The rules require a signed-in user and a well-formed PersonId, and type-check
 * the optional PEPDetails and FATCADescription text only when they hold text.
 */
namespace TagValidators.TagBasedValidators.OBTADEX
{
    using FluentValidation;
    using Selise.AppSuite.DataDefination.Core.PrimaryEntities.SLSN;
    using Selise.Ecap.Entity;
    using Selise.Ecap.Infrastructure;
    using Selise.Ecap.TagValidator;
    using TagValidators.MigratedFromWorkflow;

    public class IsACustomerLegalInfoDenormalized : ITagSpecificValidator<CustomerLegalInfoDenormalized>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public IsACustomerLegalInfoDenormalized(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // The check is on the exact runtime type, so a subclass instance skips every rule; the
            // action body runs at construction, so both log lines mark rule setup rather than each
            // validation.
            When(model => model.GetType() == typeof(CustomerLegalInfoDenormalized), () =>
            {
                        ecapLogger.LogVerbose($"Starting Rule-Builder-Validation for model {nameof(CustomerLegalInfoDenormalized)}");

                // The ItemId value itself is ignored; the rule passes whenever the security
                // context carries a user id.
                RuleFor(model => model.ItemId)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(IsLoginUser).WithMessage("You are not logged in user");

                // StopOnFirstFailure reports only the first failing check, so a null PersonId
                // yields just ERR_MSG_REQUIRED.
                RuleFor(p => p.PersonId)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                    .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                    .Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_GUID_STRING");

                RuleFor(p => p.PEPDetails)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                    .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE").When(p => !string.IsNullOrEmpty(p.PEPDetails));

                RuleFor(p => p.FATCADescription)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                    .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE").When(p => !string.IsNullOrEmpty(p.FATCADescription));

                        ecapLogger.LogVerbose($"Ending Rule-Builder-Validation for model {nameof(CustomerLegalInfoDenormalized)}");
                    });
        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            // Neither argument is read; only the injected context decides.
            return siteToken.UserId != null;
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(CustomerLegalInfoDenormalized entity)
        {
            // Failures come back in the result instead of being thrown.
            return base.Validate(entity);
        }
    }
}
