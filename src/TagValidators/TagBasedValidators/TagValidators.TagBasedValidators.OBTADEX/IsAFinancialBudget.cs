/*
 * Checks a FinancialBudget against FluentValidation rules and returns the result from
 * IsSatisfiedby. The rules are registered in the constructor under a condition that matches only
 * the exact FinancialBudget runtime type. Each property reports at most one message key, from the
 * first of its checks that fails.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Ecap.TagValidator;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.OBTADEX;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators.TagBasedValidators.OBTADEX
{
    public class IsAFinancialBudget : ITagSpecificValidator<FinancialBudget>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public IsAFinancialBudget(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            When(model => model.GetType() == typeof(FinancialBudget), () =>
            {

                // ExpectedIncome and ExpectedExpense share the same chain with no When, so both
                // are required on every call. The required check runs first, then the
                // positive-value check, then the eight-digit maximum.
                RuleFor(p => p.ExpectedIncome).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                   .Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO")
                   .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT");
                           RuleFor(p => p.ExpectedExpense).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                .Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO")
                 .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT");
                // PersonId is optional: null or empty skips the id check, while any other string
                // must pass IsValidGuid.
                RuleFor(p => p.PersonId).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_INVALID_ID").When(p => !string.IsNullOrEmpty(p.PersonId));
            });
        }

        public override ValidationResult IsSatisfiedby(FinancialBudget entity)
        {
            return Validate(entity);
        }
    }
}
