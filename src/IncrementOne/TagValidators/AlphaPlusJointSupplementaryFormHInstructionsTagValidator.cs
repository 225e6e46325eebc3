/*
 * Checks five text fields of a supplementary form H against the shared length helper and reports
 * "Maximum character limit exceeded." for each one that fails. A null or empty field skips its
 * rule and passes. SumAssured is handled as text here, so only its length is checked.
 */
using Selise.Ecap.GraphQL.TagValidator;
using FluentValidation;
using FluentValidation.Results;
using Selise.Ecap.Entities.Workflow;

namespace TagValidators
{
    public class AlphaPlusJointSupplementaryFormHInstructionsTagValidator : ITagSpecificValidator<SupplementaryFormH>
    {
        public AlphaPlusJointSupplementaryFormHInstructionsTagValidator()
        {
            var messageMaxCharacterLimit = "Maximum character limit exceeded.";
            RuleFor(p => p.PlanName)
           .Must(ValidatorHelpers.IsTextLengthValid)
           .When(p => !string.IsNullOrEmpty(p.PlanName))
           .WithMessage(messageMaxCharacterLimit);

            // Only the length of the amount string is checked here, not whether it is a number.
            RuleFor(p => p.SumAssured)
            .Must(ValidatorHelpers.IsTextLengthValid)
            .When(p => !string.IsNullOrEmpty(p.SumAssured))
            .WithMessage(messageMaxCharacterLimit);

            RuleFor(p => p.InsurerName)
            .Must(ValidatorHelpers.IsTextLengthValid)
            .When(p => !string.IsNullOrEmpty(p.InsurerName))
            .WithMessage(messageMaxCharacterLimit);

            RuleFor(p => p.PolicyholderName)
            .Must(ValidatorHelpers.IsTextLengthValid)
            .When(p => !string.IsNullOrEmpty(p.PolicyholderName))
            .WithMessage(messageMaxCharacterLimit);

            RuleFor(p => p.Nric)
            .Must(ValidatorHelpers.IsTextLengthValid)
            .When(p => !string.IsNullOrEmpty(p.Nric))
            .WithMessage(messageMaxCharacterLimit);
        }

        /// <summary>
        /// Runs all five rules and returns every failure together instead of stopping at the first.
        /// </summary>
        public override ValidationResult IsSatisfiedby(SupplementaryFormH entity)
        {
            return Validate(entity);
        }
    }
}
