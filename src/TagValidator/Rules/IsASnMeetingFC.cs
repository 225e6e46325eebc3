/*
 * Validates a meeting entity with FluentValidation rules that the constructor declares and
 * IsSatisfiedby applies by calling Validate. Subject, category and date always go through the
 * ERR_MSG_REQUIRED check, and sub-category does too unless the category is "Other"; most of the
 * other fields are checked only when present. Every chain uses CascadeMode.Stop, so each property
 * reports at most one error code, the first one in its chain that fails.
 */
using FluentValidation;
using Selise.Ecap.Entities.PrimaryEntities.SLSN;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators
{
    public class IsASnMeetingFC : ITagSpecificValidator<SnMeeting>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;

        public IsASnMeetingFC(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;

            // The type comparison is exact, so an instance of a type derived from SnMeeting skips
            // every rule below.
            When(model => model.GetType() == typeof(SnMeeting), () =>
            {
                // A subject that fails IsLengthMinFour reports only ERR_MSG_MIN_LENGTH_FOUR, and
                // the five-hundred limit is checked only after both earlier checks pass.
                RuleFor(p => p.ActivitySubject)
                    .Cascade(CascadeMode.Stop)
                    .Must(ValidatorHelpers.IsValid)
                    .WithMessage("ERR_MSG_REQUIRED")
                    .Must(ValidatorHelpers.IsLengthMinFour)
                    .WithMessage("ERR_MSG_MIN_LENGTH_FOUR")
                    .Must(ValidatorHelpers.IsLengthMaxFiveHundred)
                    .WithMessage("ERR_MSG_MAX_LENGTH_FIVE_HUNDRED");

                RuleFor(p => p.MeetingCategory)
                    .Cascade(CascadeMode.Stop)
                    .Must(ValidatorHelpers.IsValid)
                    .WithMessage("ERR_MSG_REQUIRED")
                    .Must(ValidatorHelpers.IsString)
                    .WithMessage("ERR_MSG_STRING");

                // The trailing When covers the whole chain, so when MeetingCategory is exactly
                // "Other" (a case-sensitive match) the sub-category is neither required nor
                // type-checked.
                RuleFor(p => p.MeetingSubCategory)
                    .Cascade(CascadeMode.Stop)
                    .Must(ValidatorHelpers.IsValid)
                    .WithMessage("ERR_MSG_REQUIRED")
                    .Must(ValidatorHelpers.IsString)
                    .WithMessage("ERR_MSG_STRING")
                    .When(p => p.MeetingCategory != "Other");

                // Null or empty values skip the check, so these related-to fields are optional.
                RuleFor(p => p.RelatedToCategory)
                    .Cascade(CascadeMode.Stop)
                    .Must(ValidatorHelpers.IsString)
                    .WithMessage("ERR_MSG_STRING")
                    .When(p => !string.IsNullOrEmpty(p.RelatedToCategory));

                RuleFor(p => p.RelatedToItem)
                    .Cascade(CascadeMode.Stop)
                    .Must(ValidatorHelpers.IsString)
                    .WithMessage("ERR_MSG_STRING")
                    .When(p => !string.IsNullOrEmpty(p.RelatedToItem));

                RuleFor(p => p.Date)
                    .Cascade(CascadeMode.Stop)
                    .Must(ValidatorHelpers.IsValid)
                    .WithMessage("ERR_MSG_REQUIRED")
                    .Must(ValidatorHelpers.IsValidDateTime)
                    .WithMessage("ERR_MSG_INVALID_DATE");

                // Only a null FileIds skips validation, so an empty collection still goes through
                // both array checks.
                RuleFor(p => p.FileIds)
                    .Cascade(CascadeMode.Stop)
                    .Must(ValidatorHelpers.IsValidArray)
                    .WithMessage("ERR_MSG_ARRAY")
                    .Must(ValidatorHelpers.IsValidStringArray)
                    .WithMessage("ERR_MSG_STRING_ARRAY")
                    .When(p => p.FileIds is not null);

                // Time has no condition, so even a null value is passed to IsString.
                RuleFor(p => p.Time)
                    .Cascade(CascadeMode.Stop)
                    .Must(ValidatorHelpers.IsString)
                    .WithMessage("ERR_MSG_STRING");

                RuleFor(p => p.Location)
                    .Cascade(CascadeMode.Stop)
                    .Must(ValidatorHelpers.IsString)
                    .WithMessage("ERR_MSG_STRING")
                    .When(p => !string.IsNullOrEmpty(p.Location));

                // The condition also covers the required check, so a null or empty ReservationId
                // passes, and only a non-empty value is tested with IsValidGuid.
                RuleFor(p => p.ReservationId)
                    .Cascade(CascadeMode.Stop)
                    .Must(ValidatorHelpers.IsValid)
                    .WithMessage("ERR_MSG_REQUIRED")
                    .Must(ValidatorHelpers.IsValidGuid)
                    .WithMessage("ERR_MSG_INVALID_ID")
                    .When(p => !string.IsNullOrEmpty(p.ReservationId));
            });
        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.GetSecurityContext().UserId is not null;
        }

        /// <summary>
        /// Runs every rule set up in the constructor against the entity and returns the result,
        /// with failures reported in it rather than thrown.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(SnMeeting entity)
        {
            return Validate(entity);
        }
    }
}
