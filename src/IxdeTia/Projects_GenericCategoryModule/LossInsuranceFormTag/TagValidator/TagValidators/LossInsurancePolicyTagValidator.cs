/*
 * Checks the text fields of a loss insurance policy against a shared length limit. The constructor
 * registers one FluentValidation rule per field: six for the first policy holder and five for the
 * second. IsSatisfiedby runs them all through Validate. A rule only fires when its field holds
 * text, so null or empty fields pass, and each over-long field adds its own "Maximum character
 * limit exceeded." message to the result.
 */
using FluentValidation;
using FluentValidation.Results;
using Selise.Ecap.Entities.Workflow;
using Selise.Ecap.GraphQL.TagValidator;

namespace TagValidators
{
    /// <summary>
    /// Typed to LossInsurancePolicy, so the rule selectors read its properties directly without
    /// casting.
    /// </summary>
    public class LossInsurancePolicyTagValidator : ITagSpecificValidator<LossInsurancePolicy>
    {
        public LossInsurancePolicyTagValidator()
        {
            // The When guard keeps null and empty values away from
            // ValidatorHelpers.IsTextLengthValid. A blank policy number is accepted, while a
            // filled one goes to that helper and fails with the shared message when the helper
            // returns false.
            RuleFor(p => p.LossInsuranceFirstPolicyHolderPolicyNo).Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.LossInsuranceFirstPolicyHolderPolicyNo))
                .WithMessage("Maximum character limit exceeded.");
            RuleFor(p => p.LossInsuranceFirstPolicyHolderLastName).Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.LossInsuranceFirstPolicyHolderLastName))
                .WithMessage("Maximum character limit exceeded.");
            RuleFor(p => p.LossInsuranceFirstPolicyHolderFirstName).Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.LossInsuranceFirstPolicyHolderFirstName))
                .WithMessage("Maximum character limit exceeded.");
            RuleFor(p => p.LossInsuranceFirstPolicyHolderNumberAndStreetName).Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.LossInsuranceFirstPolicyHolderNumberAndStreetName))
                .WithMessage("Maximum character limit exceeded.");
            RuleFor(p => p.LossInsuranceFirstPolicyHolderPostcode).Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.LossInsuranceFirstPolicyHolderPostcode))
                .WithMessage("Maximum character limit exceeded.");
            RuleFor(p => p.LossInsuranceFirstPolicyHolderPlaceOfBirth).Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.LossInsuranceFirstPolicyHolderPlaceOfBirth))
                .WithMessage("Maximum character limit exceeded.");
            // The second policy holder gets the same checks as the first except for a policy
            // number, which only the first holder has a rule for.
            RuleFor(p => p.LossInsuranceSecondPolicyHolderLastName).Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.LossInsuranceSecondPolicyHolderLastName))
                .WithMessage("Maximum character limit exceeded.");
            RuleFor(p => p.LossInsuranceSecondPolicyHolderFirstName).Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.LossInsuranceSecondPolicyHolderFirstName))
                .WithMessage("Maximum character limit exceeded.");
            RuleFor(p => p.LossInsuranceSecondPolicyHolderNumberAndStreetName).Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.LossInsuranceSecondPolicyHolderNumberAndStreetName))
                .WithMessage("Maximum character limit exceeded.");
            RuleFor(p => p.LossInsuranceSecondPolicyHolderPostcode).Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.LossInsuranceSecondPolicyHolderPostcode))
                .WithMessage("Maximum character limit exceeded.");
            RuleFor(p => p.LossInsuranceSecondPolicyHolderPlaceOfBirth).Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.LossInsuranceSecondPolicyHolderPlaceOfBirth))
                .WithMessage("Maximum character limit exceeded.");
        }
        /// <summary>
        /// Runs every rule registered in the constructor on the given entity, so a policy with two
        /// over-long fields returns a result holding two errors.
        /// </summary>
        public override ValidationResult IsSatisfiedby(LossInsurancePolicy entity)
        {
            return Validate(entity);
        }
    }
}
