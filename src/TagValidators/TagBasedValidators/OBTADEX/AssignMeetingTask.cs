/*
 * Checks a meeting record field by field before it is accepted, and reports message keys instead
 * of text. The constructor registers every rule once, and IsSatisfiedby runs them against an
 * entity through Validate, which returns the collected failures. Each property chain stops at its
 * first failing check, so a property gives at most one error. Optional fields are checked only
 * when present, while required ones must first pass IsValid.
 */
using FluentValidation;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.SLSN;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.TagValidator;
using System;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators.TagBasedValidators.OBTADEX
{
    /// <summary>
    /// Rule set for SnMeeting; of the injected values, only the security context is read, and only
    /// by IsLoginUser.
    /// </summary>
    public class IsASnMeeting : ITagSpecificValidator<SnMeeting>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public IsASnMeeting(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // The whole rule set depends on the runtime type being exactly SnMeeting, so an
            // instance of a derived type skips every rule and validates with no errors.
            this.When(model => model.GetType() == typeof(SnMeeting), () =>
            {
                // With StopOnFirstFailure, a missing Status reports only ERR_MSG_REQUIRED, and
                // IsString is not run for it.
                RuleFor(p => p.Status)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                    .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING");

                RuleFor(p => p.Type)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                    .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING");

                // The checks run in order (IsValid, then the minimum-four and maximum-fifty
                // checks), so a value that fails the minimum never reaches the maximum check.
                RuleFor(p => p.CustomerName)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                    .Must(ValidatorHelpers.IsLengthMinFour).WithMessage("ERR_MSG_MIN_LENGTH_FOUR")
                    .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");

                // After the required check, the value must pass IsValidGuid; a failure reports
                // ERR_MSG_INVALID_ID.
                RuleFor(p => p.AdvisorId)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                    .Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_INVALID_ID");

                // The trailing When covers both checks, so a null or empty Email passes, and only
                // a non-empty value is tested as a string and then as an email address.
                RuleFor(p => p.Email)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                    .Must(ValidatorHelpers.IsValidEmail).WithMessage("ERR_MSG_EMAIL")
                    .When(p => !String.IsNullOrEmpty(p.Email));

                RuleFor(p => p.MeetingHeld)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                    .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING");

                RuleFor(p => p.MeetingNote)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                    .When(p => !String.IsNullOrEmpty(p.MeetingNote));

                // Unlike CustomerName, AdvisorName is optional: the same length bounds apply only
                // when it is non-empty.
                RuleFor(p => p.AdvisorName)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsLengthMinFour).WithMessage("ERR_MSG_MIN_LENGTH_FOUR")
                    .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY")
                    .When(p => !String.IsNullOrEmpty(p.AdvisorName));

                RuleFor(p => p.Description)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsLengthMinFour).WithMessage("ERR_MSG_MIN_LENGTH_FOUR")
                    .When(p => !String.IsNullOrEmpty(p.Description));

                // Date is required and must pass IsValidDateTime, while the required Time below is
                // checked only as a string.
                RuleFor(p => p.Date)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                    .Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_INVALID_DATE");

                // FileIds and Contracts are skipped when null; when present, they must pass the
                // array check before the string-array check, so a non-array value reports
                // ERR_MSG_ARRAY alone.
                RuleFor(p => p.FileIds)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValidArray).WithMessage("ERR_MSG_ARRAY")
                    .Must(ValidatorHelpers.IsValidStringArray).WithMessage("ERR_MSG_STRING_ARRAY")
                    .When(p => p.FileIds != null);

                RuleFor(p => p.Contracts)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValidArray).WithMessage("ERR_MSG_ARRAY")
                    .Must(ValidatorHelpers.IsValidStringArray).WithMessage("ERR_MSG_STRING_ARRAY")
                    .When(p => p.Contracts != null);

                RuleFor(p => p.Time)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                    .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING");
            });
        }

        /// <summary>
        /// Returns true whenever the security context has a UserId and false when it is null; both
        /// arguments are ignored.
        /// </summary>
        private Boolean IsLoginUser(Dalsalix.Ecap.Entity.EntityBase arg1, string arg2)
        {
            return siteToken.UserId == null ? false : true;
        }

        /// <summary>
        /// Runs every rule registered in the constructor against entity and returns the result
        /// unchanged.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(SnMeeting entity)
        {
            return this.Validate(entity);
        }
    }
}
