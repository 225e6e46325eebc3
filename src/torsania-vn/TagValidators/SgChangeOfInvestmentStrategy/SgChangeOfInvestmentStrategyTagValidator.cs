/*
 * Checks that the text fields of an SgChangeOfInvestmentStrategy entity pass
 * ValidatorHelpers.IsTextLengthValid. The constructor registers one FluentValidation rule per
 * field, and IsSatisfiedby runs all of them and returns the combined result. A null or empty field
 * is skipped rather than reported, so only fields with content can fail.
 */
using FluentValidation;
using FluentValidation.Results;
using Selise.Ecap.Entities.Workflow;
using Selise.Ecap.GraphQL.TagValidator;

namespace TagValidators
{
	public class SgChangeOfInvestmentStrategyTagValidator : ITagSpecificValidator<SgChangeOfInvestmentStrategy>
	{
		/// <summary>
		/// This message is shared by every rule, so a failure result identifies the field only
		/// through its property name, not through the message text.
		/// </summary>
		private const string maximumCharacterLimitExceeded = "Maximum character limit exceeded.";

		/// <summary>
		/// The rules are built here in static-call form, which is equivalent to chaining Must, When
		/// and WithMessage. Eleven properties get identical rules; a new text property needs its
		/// own line added here, or it is never length-checked.
		/// </summary>
		public SgChangeOfInvestmentStrategyTagValidator()
		{
			// The When condition stops IsTextLengthValid from being called on a null or empty
			// ContractNumber, so such values always pass.
			DefaultValidatorOptions.WithMessage(DefaultValidatorOptions.When(RuleFor(p => p.ContractNumber).Must(ValidatorHelpers.IsTextLengthValid), p => !string.IsNullOrEmpty(p.ContractNumber)), maximumCharacterLimitExceeded);

			DefaultValidatorOptions.WithMessage(DefaultValidatorOptions.When(RuleFor(p => p.FirstPolicyholderSalutation).Must(ValidatorHelpers.IsTextLengthValid), p => !string.IsNullOrEmpty(p.FirstPolicyholderSalutation)), maximumCharacterLimitExceeded);

			DefaultValidatorOptions.WithMessage(DefaultValidatorOptions.When(RuleFor(p => p.FirstPolicyholderNameOrCorporateName).Must(ValidatorHelpers.IsTextLengthValid), p => !string.IsNullOrEmpty(p.FirstPolicyholderNameOrCorporateName)), maximumCharacterLimitExceeded);

			DefaultValidatorOptions.WithMessage(DefaultValidatorOptions.When(RuleFor(p => p.FirstPolicyholderFirstName).Must(ValidatorHelpers.IsTextLengthValid), p => !string.IsNullOrEmpty(p.FirstPolicyholderFirstName)), maximumCharacterLimitExceeded);

			DefaultValidatorOptions.WithMessage(DefaultValidatorOptions.When(RuleFor(p => p.FirstPolicyholderUniqueIdentityNumber).Must(ValidatorHelpers.IsTextLengthValid), p => !string.IsNullOrEmpty(p.FirstPolicyholderUniqueIdentityNumber)), maximumCharacterLimitExceeded);

			DefaultValidatorOptions.WithMessage(DefaultValidatorOptions.When(RuleFor(p => p.SecondPolicyholderSalutation).Must(ValidatorHelpers.IsTextLengthValid), p => !string.IsNullOrEmpty(p.SecondPolicyholderSalutation)), maximumCharacterLimitExceeded);

			DefaultValidatorOptions.WithMessage(DefaultValidatorOptions.When(RuleFor(p => p.SecondPolicyholderNameOrCorporateName).Must(ValidatorHelpers.IsTextLengthValid), p => !string.IsNullOrEmpty(p.SecondPolicyholderNameOrCorporateName)), maximumCharacterLimitExceeded);

			DefaultValidatorOptions.WithMessage(DefaultValidatorOptions.When(RuleFor(p => p.SecondPolicyholderFirstName).Must(ValidatorHelpers.IsTextLengthValid), p => !string.IsNullOrEmpty(p.SecondPolicyholderFirstName)), maximumCharacterLimitExceeded);

			DefaultValidatorOptions.WithMessage(DefaultValidatorOptions.When(RuleFor(p => p.SecondPolicyholderUniqueIdentityNumber).Must(ValidatorHelpers.IsTextLengthValid), p => !string.IsNullOrEmpty(p.SecondPolicyholderUniqueIdentityNumber)), maximumCharacterLimitExceeded);

			// These two fields are the proposed strategy and its details. Their rules are built
			// the same way as the policyholder rules above.
			DefaultValidatorOptions.WithMessage(DefaultValidatorOptions.When(RuleFor(p => p.ProposedInvestmentStrategyOption).Must(ValidatorHelpers.IsTextLengthValid), p => !string.IsNullOrEmpty(p.ProposedInvestmentStrategyOption)), maximumCharacterLimitExceeded);

			DefaultValidatorOptions.WithMessage(DefaultValidatorOptions.When(RuleFor(p => p.ProposedInvestmentStrategyOptionDetails).Must(ValidatorHelpers.IsTextLengthValid), p => !string.IsNullOrEmpty(p.ProposedInvestmentStrategyOptionDetails)), maximumCharacterLimitExceeded);
		}

		/// <summary>
		/// This delegates to Validate. Every registered rule is evaluated, and all failures are
		/// collected into one ValidationResult rather than stopping at the first.
		/// </summary>
		public override ValidationResult IsSatisfiedby(SgChangeOfInvestmentStrategy entity)
		{
			return Validate(entity);
		}

	}
}
