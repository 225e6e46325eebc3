/*
 * Checks the text fields of a supplementary form G and returns one "Maximum character limit
 * exceeded." failure for each field that is too long. Five fields use the shared length helper,
 * while AmendedDetails has its own 5000-character cap. Every rule is skipped when its field is
 * null or empty, so blank fields always pass.
 */
using Selise.Ecap.GraphQL.TagValidator;
using FluentValidation;
using FluentValidation.Results;
using Selise.Ecap.Entities.Workflow;

namespace TagValidators
{
    public class AlphaPlusJointSupplementaryFormGTagValidator : ITagSpecificValidator<SupplementaryFormG>
    {
        public AlphaPlusJointSupplementaryFormGTagValidator()
        {
            var messageMaxCharacterLimit = "Maximum character limit exceeded.";
            // Because of the When guard, the helper only receives non-empty strings.
            RuleFor(p => p.PolicyNumber)
           .Must(ValidatorHelpers.IsTextLengthValid)
           .When(p => !string.IsNullOrEmpty(p.PolicyNumber))
           .WithMessage(messageMaxCharacterLimit);

            RuleFor(p => p.InsuredPersonFullName)
            .Must(ValidatorHelpers.IsTextLengthValid)
            .When(p => !string.IsNullOrEmpty(p.InsuredPersonFullName))
            .WithMessage(messageMaxCharacterLimit);

            RuleFor(p => p.InsuredPersonGivenDoc)
            .Must(ValidatorHelpers.IsTextLengthValid)
            .When(p => !string.IsNullOrEmpty(p.InsuredPersonGivenDoc))
            .WithMessage(messageMaxCharacterLimit);

            RuleFor(p => p.PolicyholderFullName)
            .Must(ValidatorHelpers.IsTextLengthValid)
            .When(p => !string.IsNullOrEmpty(p.PolicyholderFullName))
            .WithMessage(messageMaxCharacterLimit);

            RuleFor(p => p.PolicyholderUniqueIdNo)
            .Must(ValidatorHelpers.IsTextLengthValid)
            .When(p => !string.IsNullOrEmpty(p.PolicyholderUniqueIdNo))
            .WithMessage(messageMaxCharacterLimit);

            // The limit is set inline instead of through the helper: 5000 characters pass and 5001
            // fail.
            RuleFor(p => p.AmendedDetails)
            .MaximumLength(5000)
            .When(p => !string.IsNullOrEmpty(p.AmendedDetails))
            .WithMessage(messageMaxCharacterLimit);
  
        }

        /// <summary>
        /// Runs every rule and returns all failures, so several oversized fields produce several
        /// messages.
        /// </summary>
        public override ValidationResult IsSatisfiedby(SupplementaryFormG entity)
        {
            return Validate(entity);
        }
    }
}
