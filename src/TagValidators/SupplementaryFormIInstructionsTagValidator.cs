/*
 * Limits the length of five free-text instruction fields on SupplementaryFormI. Each field is
 * checked by ValidatorHelpers.IsTextLengthValid and fails with one shared message; fields left
 * null or empty are skipped rather than failed.
 */
using FluentValidation;
using FluentValidation.Results;
using Selise.Ecap.Entities.Workflow;
using Selise.Ecap.GraphQL.TagValidator;

namespace TagValidators
{
    public class SupplementaryFormIInstructionsTagValidator : ITagSpecificValidator<SupplementaryFormI>
    {
        public SupplementaryFormIInstructionsTagValidator()
        {
            var message = "Maximum character exceeded.";

            // The When clause means an absent plan name never fails; only a supplied value is
            // measured.
            RuleFor(p => p.InsPlanName)
                .Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.InsPlanName))
                .WithMessage(message);

            RuleFor(p => p.InsSumAssured)
              .Must(ValidatorHelpers.IsTextLengthValid)
              .When(p => !string.IsNullOrEmpty(p.InsSumAssured))
              .WithMessage(message);

            RuleFor(p => p.InsInsurerName)
              .Must(ValidatorHelpers.IsTextLengthValid)
              .When(p => !string.IsNullOrEmpty(p.InsInsurerName))
              .WithMessage(message);

            RuleFor(p => p.InsPolicyholderName)
              .Must(ValidatorHelpers.IsTextLengthValid)
              .When(p => !string.IsNullOrEmpty(p.InsPolicyholderName))
              .WithMessage(message);

            // The NRIC field follows the same rule as the others, with no format check here, only
            // length.
            RuleFor(p => p.InsNric)
              .Must(ValidatorHelpers.IsTextLengthValid)
              .When(p => !string.IsNullOrEmpty(p.InsNric))
              .WithMessage(message);
        }

        public override ValidationResult IsSatisfiedby(SupplementaryFormI entity)
        {
            return Validate(entity);
        }
    }
}
