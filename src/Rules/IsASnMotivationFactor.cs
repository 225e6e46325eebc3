/*
 * Validates a motivational-factor entity with FluentValidation rules that the constructor builds
 * once and IsSatisfiedby runs, returning the full validation result. Each property chain stops at
 * its first failing check, so a caller gets at most one error code per property. The injected
 * security context is read only by the login check.
 */
using FluentValidation;
using Selise.Ecap.Entities.PrimaryEntities.SLSN;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators
{
    public class IsASnMotivationalFactor : ITagSpecificValidator<SnMotivationalFactor>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;

        public IsASnMotivationalFactor(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;

            // The type test is exact, so an instance of a type derived from SnMotivationalFactor
            // passes with none of these rules applied.
            When(model => model.GetType() == typeof(SnMotivationalFactor), () =>
            {
                RuleFor(p => p.GoalName)
                    .Cascade(CascadeMode.Stop)
                    .Must(ValidatorHelpers.IsValid)
                    .WithMessage("ERR_MSG_REQUIRED")
                    .Must(ValidatorHelpers.IsLengthMaxTwoFifty)
                    .WithMessage("ERR_MSG_MAX_LENGTH_TWO_FIFTY");

                // ValueOfMoney and Priority use the same chain: a value that fails IsValid yields
                // only ERR_MSG_REQUIRED, one that fails IsPositiveValue yields only
                // ERR_MSG_POSITIVE_NUMBER, and the ten-digit limit is checked last.
                RuleFor(p => p.ValueOfMoney)
                    .Cascade(CascadeMode.Stop)
                    .Must(ValidatorHelpers.IsValid)
                    .WithMessage("ERR_MSG_REQUIRED")
                    .Must(ValidatorHelpers.IsPositiveValue)
                    .WithMessage("ERR_MSG_POSITIVE_NUMBER")
                    .Must(ValidatorHelpers.IsValueMaxTenDigit)
                    .WithMessage("ERR_MSG_MAXIMUM_VALUE_TEN_DIGIT");

                RuleFor(p => p.Priority)
                    .Cascade(CascadeMode.Stop)
                    .Must(ValidatorHelpers.IsValid)
                    .WithMessage("ERR_MSG_REQUIRED")
                    .Must(ValidatorHelpers.IsPositiveValue)
                    .WithMessage("ERR_MSG_POSITIVE_NUMBER")
                    .Must(ValidatorHelpers.IsValueMaxTenDigit)
                    .WithMessage("ERR_MSG_MAXIMUM_VALUE_TEN_DIGIT");

                // Deadline has no required check here, so the only error it can produce is
                // ERR_MSG_INVALID_DATE.
                RuleFor(p => p.Deadline)
                    .Cascade(CascadeMode.Stop)
                    .Must(ValidatorHelpers.IsValidDateTime)
                    .WithMessage("ERR_MSG_INVALID_DATE");
            });
        }

        /// <summary>
        /// Ignores both arguments and returns true whenever the current security context carries a
        /// user id.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.GetSecurityContext().UserId is not null;
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(SnMotivationalFactor entity)
        {
            return Validate(entity);
        }
    }
}
