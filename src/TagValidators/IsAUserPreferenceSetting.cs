/*
 * Validates a UserPreferenceSetting. The constructor registers the rules, and IsSatisfiedby runs
 * them on one entity and returns the failures. None of these rules has a When condition, so
 * UserId, EntityName, FeatureName and Order are checked on every call.
 */
using FluentValidation;
using FluentValidation.Results;
using Selise.Ecap.Entities.PrimaryEntities.SLSN;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators
{
    public class IsAUserPreferenceSetting : ITagSpecificValidator<UserPreferenceSetting>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;

        public IsAUserPreferenceSetting(IValidationRepository validationRepository, ISecurityContextProvider siteToken) : base()
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;
            // The type must match exactly, so a subclass of UserPreferenceSetting is not checked
            // by these rules.
            When(model => model.GetType() == typeof(UserPreferenceSetting), () =>
            {

                RuleFor(p => p.UserId)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_INVALID_ID");

                // IsValid runs first and reports ERR_MSG_REQUIRED. Because of StopOnFirstFailure,
                // the length code is reported only when that first check passes.
                RuleFor(p => p.EntityName)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                    .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");

                RuleFor(p => p.FeatureName)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                    .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");

                // Order goes through the array helper before the string-array helper, so a value
                // that fails the first check yields only ERR_MSG_ARRAY.
                RuleFor(p => p.Order)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValidArray).WithMessage("ERR_MSG_ARRAY")
                    .Must(ValidatorHelpers.IsValidStringArray).WithMessage("ERR_MSG_STRING_ARRAY");

            });

        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.GetSecurityContext().UserId != null;
        }

        /// <summary>
        /// Runs all registered rules. Each property's chain stops at its own first failure, but
        /// failures on different properties are all collected.
        /// </summary>
        public override ValidationResult IsSatisfiedby(UserPreferenceSetting entity)
        {
            return Validate(entity);
        }
    }
}
