/*
 * Checks the length of the free-text fields of a SupplementaryFormG before the form is accepted
 * under this tag. Five short fields go through the shared ValidatorHelpers.IsTextLengthValid
 * check, while AmendedDetails has its own fixed cap of 5000 characters. IsSatisfiedby runs these
 * rules and returns the result.
 */
using FluentValidation;
using FluentValidation.Results;
using Selise.Ecap.TagValidator;
using Selise.AppSuite.DataDefination.Core.Workflow;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators.TagBasedValidators.PRIVALIO
{
    public class AlphaPlusJointSupplementaryFormGTagValidator : ITagSpecificValidator<SupplementaryFormG>
    {
        public AlphaPlusJointSupplementaryFormGTagValidator()
        {
            // Every rule shares this one message, so failures differ only by the property they are
            // reported on.
            string maxLengthMessage = "Maximum character limit exceeded.";
            // The When guard skips null or empty values, so an empty field passes and
            // IsTextLengthValid only ever sees non-empty text.
            RuleFor(p => p.PolicyNumber)
                .Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.PolicyNumber))
                .WithMessage(maxLengthMessage);

            RuleFor(p => p.InsuredPersonFullName)
                .Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.InsuredPersonFullName))
                .WithMessage(maxLengthMessage);

            RuleFor(p => p.InsuredPersonGivenDoc)
               .Must(ValidatorHelpers.IsTextLengthValid)
               .When(p => !string.IsNullOrEmpty(p.InsuredPersonGivenDoc))
               .WithMessage(maxLengthMessage);

            RuleFor(p => p.PolicyholderFullName)
                .Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.PolicyholderFullName))
                .WithMessage(maxLengthMessage);

            RuleFor(p => p.PolicyholderUniqueIdNo)
                .Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.PolicyholderUniqueIdNo))
                .WithMessage(maxLengthMessage);

            // AmendedDetails uses a fixed limit instead of the helper: a value of 5000 characters
            // passes, and one of 5001 characters fails.
            RuleFor(p => p.AmendedDetails)
                .MaximumLength(5000)
                .When(p => !string.IsNullOrEmpty(p.AmendedDetails))
                .WithMessage(maxLengthMessage);
        }
        /// <summary>
        /// Entry point that returns the combined result of the rules above.
        /// </summary>
        public override ValidationResult IsSatisfiedby(SupplementaryFormG entity)
        {
            return Validate(entity);
        }
    }
}
