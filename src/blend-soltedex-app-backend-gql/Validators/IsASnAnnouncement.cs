/*
 * Checks an SnAnnouncement's text fields, its four optional timestamps and its numeric state, and
 * returns a FluentValidation result that carries a message key for each failing property. The
 * constructor registers every rule once, inside a block that runs only when the object's runtime
 * type is exactly SnAnnouncement. IsSatisfiedby then runs those rules through the inherited
 * Validate. Title, Subtitle, Message and the dates are skipped when null or empty, so only values
 * that were supplied get checked, while State is always checked by the local range test
 * IsValidAnnouncementState.
 */
using TagValidators.MigratedFromWorkflow;
namespace TagValidators
{
    using System;
    using FluentValidation;
    using FluentValidation.Results;
    using Selise.Ecap.Entities.PrimaryEntities.SLSN;
    using Selise.Ecap.GraphQL.TagValidator;
    using Selise.Ecap.Infrastructure;

    public class IsASnAnnouncement : ITagSpecificValidator<SnAnnouncement>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;

        /// <summary>
        /// Rules have to be registered here, before any call to IsSatisfiedby, because Validate
        /// only runs rules that were already added.
        /// </summary>
        public IsASnAnnouncement(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;
            // Comparing GetType() with typeof is an exact match: an instance of a type derived
            // from SnAnnouncement fails this test, none of the nested rules run, and the result
            // has no errors.
            When(model => model.GetType() == typeof(SnAnnouncement), () =>
            {
                // StopOnFirstFailure means the max-length check runs only if the min-length check
                // passes, so each property reports at most one message. The trailing When with
                // AllValidators skips both checks when Title is null or empty.
                DefaultValidatorOptions.WithMessage<SnAnnouncement, string>(DefaultValidatorExtensions.Must<SnAnnouncement, string>(DefaultValidatorOptions.WithMessage<SnAnnouncement, string>(DefaultValidatorExtensions.Must<SnAnnouncement, string>(DefaultValidatorOptions.Cascade<SnAnnouncement, string>(RuleFor(p => p.Title), CascadeMode.StopOnFirstFailure), new Func<string, bool>(ValidatorHelpers.IsLengthMinFour)), "ERR_MSG_MIN_LENGTH_FOUR"), new Func<string, bool>(ValidatorHelpers.IsLengthMaxFifty)), "ERR_MSG_MAX_LENGTH_FIFTY").When(p => !string.IsNullOrEmpty(p.Title), ApplyConditionTo.AllValidators);
                // Follows the Title pattern: two chained checks that stop at the first failure,
                // skipped entirely when Subtitle is null or empty.
                DefaultValidatorOptions.WithMessage<SnAnnouncement, string>(DefaultValidatorExtensions.Must<SnAnnouncement, string>(DefaultValidatorOptions.WithMessage<SnAnnouncement, string>(DefaultValidatorExtensions.Must<SnAnnouncement, string>(DefaultValidatorOptions.Cascade<SnAnnouncement, string>(RuleFor(p => p.Subtitle), CascadeMode.StopOnFirstFailure), new Func<string, bool>(ValidatorHelpers.IsLengthMinFour)), "ERR_MSG_MIN_LENGTH_FOUR"), new Func<string, bool>(ValidatorHelpers.IsLengthMaxFiveHundred)), "ERR_MSG_MAX_LENGTH_FIFTY").When(p => !string.IsNullOrEmpty(p.Subtitle), ApplyConditionTo.AllValidators);
                // Same pattern for Message, with IsLengthMaxFiveHundred as the upper check.
                DefaultValidatorOptions.WithMessage<SnAnnouncement, string>(DefaultValidatorExtensions.Must<SnAnnouncement, string>(DefaultValidatorOptions.WithMessage<SnAnnouncement, string>(DefaultValidatorExtensions.Must<SnAnnouncement, string>(DefaultValidatorOptions.Cascade<SnAnnouncement, string>(RuleFor(p => p.Message), CascadeMode.StopOnFirstFailure), new Func<string, bool>(ValidatorHelpers.IsLengthMinFour)), "ERR_MSG_MIN_LENGTH_FOUR"), new Func<string, bool>(ValidatorHelpers.IsLengthMaxFiveHundred)), "ERR_MSG_MAX_LENGTH_FIVE_HUNDRED").When(p => !string.IsNullOrEmpty(p.Message), ApplyConditionTo.AllValidators);
                // Nullable dates are checked only when HasValue is true, so a missing StartDate
                // passes; a present one must satisfy ValidatorHelpers.IsValidDateTime.
                DefaultValidatorOptions.WithMessage<SnAnnouncement, DateTime?>(DefaultValidatorExtensions.Must<SnAnnouncement, DateTime?>(DefaultValidatorOptions.Cascade<SnAnnouncement, DateTime?>(RuleFor(p => p.StartDate), CascadeMode.StopOnFirstFailure), new Func<DateTime?, bool>(ValidatorHelpers.IsValidDateTime)), "ERR_MSG_INVALID_DATE").When(p => p.StartDate.HasValue, ApplyConditionTo.AllValidators);

                // EndDate gets the same HasValue gate, and each date is checked on its own; no
                // rule here compares EndDate with StartDate.
                DefaultValidatorOptions.WithMessage<SnAnnouncement, DateTime?>(DefaultValidatorExtensions.Must<SnAnnouncement, DateTime?>(DefaultValidatorOptions.Cascade<SnAnnouncement, DateTime?>(RuleFor(p => p.EndDate), CascadeMode.StopOnFirstFailure), new Func<DateTime?, bool>(ValidatorHelpers.IsValidDateTime)), "ERR_MSG_INVALID_DATE").When(p => p.EndDate.HasValue, ApplyConditionTo.AllValidators);
                DefaultValidatorOptions.WithMessage<SnAnnouncement, DateTime?>(DefaultValidatorExtensions.Must<SnAnnouncement, DateTime?>(DefaultValidatorOptions.Cascade<SnAnnouncement, DateTime?>(RuleFor(p => p.PublishTime), CascadeMode.StopOnFirstFailure), new Func<DateTime?, bool>(ValidatorHelpers.IsValidDateTime)), "ERR_MSG_INVALID_DATE").When(p => p.PublishTime.HasValue, ApplyConditionTo.AllValidators);
                DefaultValidatorOptions.WithMessage<SnAnnouncement, DateTime?>(DefaultValidatorExtensions.Must<SnAnnouncement, DateTime?>(DefaultValidatorOptions.Cascade<SnAnnouncement, DateTime?>(RuleFor(p => p.AbortTime), CascadeMode.StopOnFirstFailure), new Func<DateTime?, bool>(ValidatorHelpers.IsValidDateTime)), "ERR_MSG_INVALID_DATE").When(p => p.AbortTime.HasValue, ApplyConditionTo.AllValidators);
                // State is an int with no When condition, so it is checked on every validation,
                // including the default 0, which IsValidAnnouncementState accepts.
                DefaultValidatorOptions.WithMessage<SnAnnouncement, int>(DefaultValidatorExtensions.Must<SnAnnouncement, int>(DefaultValidatorOptions.Cascade<SnAnnouncement, int>(RuleFor(p => p.State), CascadeMode.StopOnFirstFailure), new Func<int, bool>(IsValidAnnouncementState)), "ERR_MSG_MIN_LENGTH_FOUR");
            });

        }
        /// <summary>
        /// Entry point reached through ITagSpecificValidator; it returns the inherited Validate
        /// result, whose IsValid is true only when no registered rule failed.
        /// </summary>
        public override ValidationResult IsSatisfiedby(SnAnnouncement entity)
        {
            return Validate(entity);
        }

        /// <summary>
        /// The range is inclusive: 0 and 4 pass, while -1 and 5 fail.
        /// </summary>
        public static bool IsValidAnnouncementState(int value)
        {
            if (value >= 0 && value <= 4)
                return true;
            else
                return false;
        }
    }
}
