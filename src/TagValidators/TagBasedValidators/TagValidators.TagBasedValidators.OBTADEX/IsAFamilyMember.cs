/*
 * Checks a FamilyMember against FluentValidation rules and returns the result, whose error
 * messages are message keys such as ERR_MSG_REQUIRED. The constructor registers every rule once,
 * inside a condition that matches only when the runtime type is exactly FamilyMember, and
 * IsSatisfiedby then runs them through Validate. Each property's chain stops at its first failing
 * check, so a property reports at most one error.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Ecap.TagValidator;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.OBTADEX;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators.TagBasedValidators.OBTADEX
{
    public class IsAFamilyMember : ITagSpecificValidator<FamilyMember>
    {

        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public IsAFamilyMember(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // The comparison is on the exact type, so an instance of a type derived from
            // FamilyMember matches no rule here and validates with no errors.
            When(model => model.GetType() == typeof(FamilyMember), () =>
            {
                // The trailing When guards both checks, so a null or empty Email is accepted and
                // only a filled-in one must pass the string and email checks.
                RuleFor(p => p.Email).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                    .Must(ValidatorHelpers.IsValidEmail).WithMessage("ERR_MSG_EMAIL").When(p => !string.IsNullOrEmpty(p.Email));
                RuleFor(p => p.DateOfBirth).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_INVALID_DATE").When(p => p.DateOfBirth != null);
                // Name is mandatory, and a missing name yields only ERR_MSG_REQUIRED, because the
                // length check runs only after the required check passes.
                RuleFor(p => p.Name).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsLengthMinFour).WithMessage("ERR_MSG_MIN_LENGTH_FOUR");
                RuleFor(p => p.Relation).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED");
                RuleFor(p => p.Gender).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED");
                RuleFor(p => p.ImageId).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_INVALID_ID").When(p => p.ImageId != null);
                // PhoneNumber is always checked, in this order. For example, a value that fails
                // the positive-number check is reported with ERR_MSG_POSITIVE_NUMBER, and the
                // phone-format and length checks are skipped.
                RuleFor(p => p.PhoneNumber).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                    .Must(ValidatorHelpers.IsPositiveIntValue).WithMessage("ERR_MSG_POSITIVE_NUMBER")
                    .Must(ValidatorHelpers.IsValidPhoneNumber).WithMessage("ERR_MSG_INVALID_PHONE_NUMBER")
                    .Must(ValidatorHelpers.IsLengthMaxFifteen).WithMessage("ERR_MSG_MAX_LENGTH_FIFTEEN");
                RuleFor(p => p.Dialcode).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                    .Must(ValidatorHelpers.IsPositiveIntValue).WithMessage("ERR_MSG_POSITIVE_NUMBER");
                RuleFor(p => p.FileIds).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidArray).WithMessage("ERR_MSG_ARRAY")
                    .Must(ValidatorHelpers.IsValidGuidArray).WithMessage("ERR_MSG_GUID_ARRAY").When(p => p.FileIds != null);

            });
        }

        public override ValidationResult IsSatisfiedby(FamilyMember entity)
        {
            return Validate(entity);
        }
    }
}
