/*
 * Validates an SnApplication by requiring a logged-in caller and checking Title, Customer,
 * CustomerId, AdvisorName and Status with helpers from ValidatorHelpers, mapping each failure to a
 * message key. All rules are registered in the constructor inside a block that runs only for
 * objects whose runtime type is exactly SnApplication. IsSatisfiedby runs them through the
 * inherited Validate. None of these rules has a null or empty guard, so every listed field is
 * checked on each call.
 */
using System;
using FluentValidation;
using FluentValidation.Results;
using Selise.Ecap.Entities.PrimaryEntities.SLSN;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;

namespace TagValidators
{
    public class IsASnApplication : ITagSpecificValidator<SnApplication>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;

        /// <summary>
        /// Rules are added once here; the provider stored in siteToken is read later, at validation
        /// time, by IsLoginUser.
        /// </summary>
        public IsASnApplication(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;
            // Exact type match: a subclass instance skips every rule below and comes back with no
            // errors.
            When(model => model.GetType() == typeof(SnApplication), () =>
            {
                // IsLoginUser ignores the ItemId value, so this rule passes or fails on the
                // caller's identity alone, and its failure is reported under ItemId with
                // YOU_ARE_NOT_LOGGED_IN.
                DefaultValidatorOptions.WithMessage<SnApplication, string>(DefaultValidatorExtensions.Must<SnApplication, string>(DefaultValidatorOptions.Cascade<SnApplication, string>(RuleFor(model => model.ItemId), CascadeMode.StopOnFirstFailure), IsLoginUser), "YOU_ARE_NOT_LOGGED_IN");
                // Three checks run in order, and StopOnFirstFailure stops at the first one that
                // fails. A Title failing IsValid reports only ERR_MSG_REQUIRED, and
                // IsLengthMinFive runs only after IsValid and IsString both pass.
                DefaultValidatorOptions.WithMessage<SnApplication, string>(DefaultValidatorExtensions.Must<SnApplication, string>(DefaultValidatorOptions.WithMessage<SnApplication, string>(DefaultValidatorExtensions.Must<SnApplication, string>(DefaultValidatorOptions.WithMessage<SnApplication, string>(DefaultValidatorExtensions.Must<SnApplication, string>(DefaultValidatorOptions.Cascade<SnApplication, string>(RuleFor(p => p.Title), CascadeMode.StopOnFirstFailure), new Func<string, bool>(ValidatorHelpers.IsValid)), "ERR_MSG_REQUIRED"), new Func<string, bool>(ValidatorHelpers.IsString)), "ERR_MSG_STRING"), new Func<string, bool>(ValidatorHelpers.IsLengthMinFive)), "ERR_MSG_MIN_LENGTH_FIVE");
                DefaultValidatorOptions.WithMessage<SnApplication, string>(DefaultValidatorExtensions.Must<SnApplication, string>(DefaultValidatorOptions.WithMessage<SnApplication, string>(DefaultValidatorExtensions.Must<SnApplication, string>(DefaultValidatorOptions.Cascade<SnApplication, string>(RuleFor(p => p.Customer), CascadeMode.StopOnFirstFailure), new Func<string, bool>(ValidatorHelpers.IsValid)), "ERR_MSG_REQUIRED"), new Func<string, bool>(ValidatorHelpers.IsString)), "ERR_MSG_STRING");
                // CustomerId is a string checked with IsValidGuid alone; any failure reports
                // ERR_MSG_REQUIRED.
                DefaultValidatorOptions.WithMessage<SnApplication, string>(DefaultValidatorExtensions.Must<SnApplication, string>(DefaultValidatorOptions.Cascade<SnApplication, string>(RuleFor(p => p.CustomerId), CascadeMode.StopOnFirstFailure), new Func<string, bool>(ValidatorHelpers.IsValidGuid)), "ERR_MSG_REQUIRED");
                DefaultValidatorOptions.WithMessage<SnApplication, string>(DefaultValidatorExtensions.Must<SnApplication, string>(DefaultValidatorOptions.WithMessage<SnApplication, string>(DefaultValidatorExtensions.Must<SnApplication, string>(DefaultValidatorOptions.Cascade<SnApplication, string>(RuleFor(p => p.AdvisorName), CascadeMode.StopOnFirstFailure), new Func<string, bool>(ValidatorHelpers.IsValid)), "ERR_MSG_REQUIRED"), new Func<string, bool>(ValidatorHelpers.IsString)), "ERR_MSG_STRING");
                // Status goes through IsValid, IsString and IsLengthMinOne in that order, stopping
                // at the first failure.
                DefaultValidatorOptions.WithMessage<SnApplication, string>(DefaultValidatorExtensions.Must<SnApplication, string>(DefaultValidatorOptions.WithMessage<SnApplication, string>(DefaultValidatorExtensions.Must<SnApplication, string>(DefaultValidatorOptions.WithMessage<SnApplication, string>(DefaultValidatorExtensions.Must<SnApplication, string>(DefaultValidatorOptions.Cascade<SnApplication, string>(RuleFor(p => p.Status), CascadeMode.StopOnFirstFailure), new Func<string, bool>(ValidatorHelpers.IsValid)), "ERR_MSG_REQUIRED"), new Func<string, bool>(ValidatorHelpers.IsString)), "ERR_MSG_STRING"), new Func<string, bool>(ValidatorHelpers.IsLengthMinOne)), "ERR_MSG_MIN_LENGTH_THREE");
            });
        }

        /// <summary>
        /// Matches the Must overload that receives the root entity and the property value; both are
        /// ignored. The security context is read when Validate runs, so the result depends on the
        /// user set at that moment.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.GetSecurityContext().UserId != null;
        }

        /// <summary>
        /// Runs every registered rule and returns the collected failures, one at most per property
        /// because of the cascade setting.
        /// </summary>
        public override ValidationResult IsSatisfiedby(SnApplication entity)
        {
            return Validate(entity);
        }
    }
}
