/*
 * Checks a FinancialBudget with FluentValidation rules that the constructor sets up. Expected
 * income and expense are required on every call, while PersonId is checked only when present.
 * IsSatisfiedby runs these rules through Validate and returns the result.
 */
using FluentValidation;
using Selise.Ecap.Entities.PrimaryEntities.SLSN;
using Selise.Ecap.Framework.Applications.MongoDB;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.Infrastructure;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators
{
    public class IsAFinancialBudget : ITagSpecificValidator<FinancialBudget>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;
        public IsAFinancialBudget(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;

            // The rules apply only when the runtime type is exactly FinancialBudget.
            When(model => model.GetType() == typeof(FinancialBudget), () =>
            {

                // Checks run in order: presence, then sign, then the eight-digit cap. Because of
                // Stop, a missing value reports only ERR_MSG_REQUIRED.
                RuleFor(p => p.ExpectedIncome).Cascade(CascadeMode.Stop)
                    .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                    .Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO")
                    .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT");

                RuleFor(p => p.ExpectedExpense).Cascade(CascadeMode.Stop)
                   .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                   .Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO")
                   .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT");

                // A null or empty PersonId skips the GUID check entirely.
                RuleFor(p => p.PersonId).Cascade(CascadeMode.Stop)
                    .Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_INVALID_ID")
                    .When(p => !string.IsNullOrEmpty(p.PersonId));
            });
        }

        /// <summary>
        /// Both parameters are ignored. The result depends only on whether the security context has
        /// a user id.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.GetSecurityContext().UserId != null;
        }

        /// <summary>
        /// Errors come back in the returned result rather than as an exception.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(FinancialBudget entity) => Validate(entity);
    }
}
