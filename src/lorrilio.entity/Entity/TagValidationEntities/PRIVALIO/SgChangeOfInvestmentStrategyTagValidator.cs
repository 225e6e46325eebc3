/*
 * Checks the free-text fields of an SgChangeOfInvestmentStrategy against the shared length test in
 * ValidatorHelpers. The constructor registers eleven conditional rules, one per field, and each is
 * active only when its field holds text. IsSatisfiedby runs them through FluentValidation and
 * returns the collected failures.
 */
using Selise.Ecap.TagValidator;
using Selise.AppSuite.DataDefination.Core.Workflow;
using FluentValidation;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators.TagBasedValidators.PRIVALIO
{
    public class SgChangeOfInvestmentStrategyTagValidator : ITagSpecificValidator<SgChangeOfInvestmentStrategy>
    {
        public SgChangeOfInvestmentStrategyTagValidator()
        {
            // Every rule shares this one message, so length failures differ only by the property
            // they are reported against.
            var maxLengthErrorMessage = "Maximum character limit exceeded.";
            // A null or empty value skips the length check entirely, so a missing contract number
            // produces no failure here.
            When(p => !string.IsNullOrEmpty(p.ContractNumber), () =>
            {
                RuleFor(p => p.ContractNumber).Must(ValidatorHelpers.IsTextLengthValid).WithMessage(maxLengthErrorMessage);
            });
            // The first-policyholder block repeats the same guard-then-check pattern for
            // salutation, name or corporate name, first name and identity number.
            When(p => !string.IsNullOrEmpty(p.FirstPolicyholderSalutation), () =>
            {
                RuleFor(p => p.FirstPolicyholderSalutation).Must(ValidatorHelpers.IsTextLengthValid).WithMessage(maxLengthErrorMessage);

            });
            When(p => !string.IsNullOrEmpty(p.FirstPolicyholderNameOrCorporateName), () =>
            {
                RuleFor(p => p.FirstPolicyholderNameOrCorporateName).Must(ValidatorHelpers.IsTextLengthValid).WithMessage(maxLengthErrorMessage);
            });
            When(p => !string.IsNullOrEmpty(p.FirstPolicyholderFirstName), () =>
            {
                RuleFor(p => p.FirstPolicyholderFirstName).Must(ValidatorHelpers.IsTextLengthValid).WithMessage(maxLengthErrorMessage);

            });
            When(p => !string.IsNullOrEmpty(p.FirstPolicyholderUniqueIdentityNumber), () =>
            {
                RuleFor(p => p.FirstPolicyholderUniqueIdentityNumber).Must(ValidatorHelpers.IsTextLengthValid).WithMessage(maxLengthErrorMessage);
            });
            // The second-policyholder fields mirror the first block. An entity with no second
            // policyholder leaves them empty, and they produce no failures.
            When(p => !string.IsNullOrEmpty(p.SecondPolicyholderSalutation), () =>
            {
                RuleFor(p => p.SecondPolicyholderSalutation).Must(ValidatorHelpers.IsTextLengthValid).WithMessage(maxLengthErrorMessage);

            });
            When(p => !string.IsNullOrEmpty(p.SecondPolicyholderNameOrCorporateName), () =>
            {
                RuleFor(p => p.SecondPolicyholderNameOrCorporateName).Must(ValidatorHelpers.IsTextLengthValid).WithMessage(maxLengthErrorMessage);
            });
            When(p => !string.IsNullOrEmpty(p.SecondPolicyholderFirstName), () =>
            {
                RuleFor(p => p.SecondPolicyholderFirstName).Must(ValidatorHelpers.IsTextLengthValid).WithMessage(maxLengthErrorMessage);

            });
            When(p => !string.IsNullOrEmpty(p.SecondPolicyholderUniqueIdentityNumber), () =>
            {
                RuleFor(p => p.SecondPolicyholderUniqueIdentityNumber).Must(ValidatorHelpers.IsTextLengthValid).WithMessage(maxLengthErrorMessage);

            });
            // The strategy option and its details are checked independently, so over-long details
            // fail even when the option itself passes.
            When(p => !string.IsNullOrEmpty(p.ProposedInvestmentStrategyOption), () =>
            {
                RuleFor(p => p.ProposedInvestmentStrategyOption).Must(ValidatorHelpers.IsTextLengthValid).WithMessage(maxLengthErrorMessage);

            });
            When(p => !string.IsNullOrEmpty(p.ProposedInvestmentStrategyOptionDetails), () =>
            {
                RuleFor(p => p.ProposedInvestmentStrategyOptionDetails).Must(ValidatorHelpers.IsTextLengthValid).WithMessage(maxLengthErrorMessage);

            });
        }

        /// <summary>
        /// Runs each rule whose condition holds and returns the combined result. An entity with all
        /// eleven fields empty yields no failures from these rules.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(SgChangeOfInvestmentStrategy entity)
        {
            return Validate(entity);
        }
    }
}
