/*
 * Checks a FamilyMember with FluentValidation rules that the constructor sets up, and reports
 * failures as error-code messages. Name, Relation and Gender are checked on every call. Email,
 * DateOfBirth, ImageId, PhoneNumber, Dialcode and FileIds are checked only when the field, or for
 * Dialcode the phone number, is present. IsSatisfiedby runs all of these rules through Validate
 * and returns the result.
 */
using FluentValidation;
using Selise.Ecap.Entities.PrimaryEntities.SLSN;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.Infrastructure;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators
{
    public class IsAFamilyMember : ITagSpecificValidator<FamilyMember>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;
        public IsAFamilyMember(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;

            // The rules run only when the runtime type is exactly FamilyMember, so an instance of
            // a derived type skips every rule.
            When(model => model.GetType() == typeof(FamilyMember), () =>
            {
                // CascadeMode.Stop ends each chain at its first failing check, so a property
                // reports at most one code. The trailing When guards every check before it in the
                // chain.
                RuleFor(p => p.Email).Cascade(CascadeMode.Stop)
                    .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                    .Must(ValidatorHelpers.IsValidEmail).WithMessage("ERR_MSG_EMAIL")
                    .When(p => !string.IsNullOrEmpty(p.Email));

                RuleFor(p => p.DateOfBirth).Cascade(CascadeMode.Stop)
                    .Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_INVALID_DATE")
                    .When(p => p.DateOfBirth != null);

                // An empty Name gives only ERR_MSG_REQUIRED. The length check runs only after that
                // check passes.
                RuleFor(p => p.Name).Cascade(CascadeMode.Stop)
                    .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                    .Must(ValidatorHelpers.IsLengthMinFour).WithMessage("ERR_MSG_MIN_LENGTH_FOUR");

                RuleFor(p => p.Relation).Cascade(CascadeMode.Stop)
                    .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED");

                RuleFor(p => p.Gender).Cascade(CascadeMode.Stop)
                    .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED");

                RuleFor(p => p.ImageId).Cascade(CascadeMode.Stop)
                    .Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_INVALID_ID")
                    .When(p => !string.IsNullOrEmpty(p.ImageId));

                // The format check runs first. An 18-character number that passes it then fails
                // the 17-character cap with ERR_MSG_MAX_LENGTH_SEVENTEEN.
                RuleFor(p => p.PhoneNumber).Cascade(CascadeMode.Stop)
                    .Must(ValidatorHelpers.IsValidPhoneNumber).WithMessage("ERR_MSG_INVALID_PHONE_NUMBER")
                    .Must((p, context) => DataValidationHelper.IsLengthUpToMax(p.PhoneNumber, 17)).WithMessage("ERR_MSG_MAX_LENGTH_SEVENTEEN")
                    .When(p => !string.IsNullOrEmpty(p.PhoneNumber));

                // A dial code is required only together with a phone number. With an empty
                // PhoneNumber, Dialcode is not checked at all.
                RuleFor(p => p.Dialcode).Cascade(CascadeMode.Stop)
                    .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                    .When(p => !string.IsNullOrEmpty(p.PhoneNumber));

                // A null FileIds list is allowed. A non-null one must pass the array check before
                // each entry is checked as a GUID.
                RuleFor(p => p.FileIds).Cascade(CascadeMode.Stop)
                   .Must(ValidatorHelpers.IsValidArray).WithMessage("ERR_MSG_ARRAY")
                   .Must(ValidatorHelpers.IsValidGuidArray).WithMessage("ERR_MSG_GUID_ARRAY")
                   .When(p => p.FileIds != null);
            });
        }

        /// <summary>
        /// Ignores both arguments and reports whether the current security context carries a user
        /// id.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.GetSecurityContext().UserId != null;
        }

        /// <summary>
        /// Returns the result object instead of throwing, so callers must read its errors
        /// themselves.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(FamilyMember entity) => Validate(entity);
    }
}
