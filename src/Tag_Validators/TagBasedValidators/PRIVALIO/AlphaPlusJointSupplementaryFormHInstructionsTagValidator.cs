/*
 * Applies the same length checks to the five text fields of a SupplementaryFormH. Each field goes
 * through ValidatorHelpers.IsTextLengthValid with one shared message and is skipped when it is
 * null or empty. Unlike the form G validator, no field here has a separate fixed maximum.
 */
using FluentValidation;
using FluentValidation.Results;
using Selise.Ecap.TagValidator;
using Selise.AppSuite.DataDefination.Core.Workflow;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators.TagBasedValidators.PRIVALIO
{
    public class AlphaPlusJointSupplementaryFormHInstructionsTagValidator : ITagSpecificValidator<SupplementaryFormH>
    {
        public AlphaPlusJointSupplementaryFormHInstructionsTagValidator()
        {
            string maxLengthMessage = "Maximum character limit exceeded.";
            RuleFor(p => p.PlanName)
                .Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.PlanName))
                .WithMessage(maxLengthMessage);

            // SumAssured is checked as text, so only its length is limited here; this rule does
            // not examine whether its content is numeric.
            RuleFor(p => p.SumAssured)
                .Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.SumAssured))
                .WithMessage(maxLengthMessage);

            RuleFor(p => p.InsurerName)
               .Must(ValidatorHelpers.IsTextLengthValid)
               .When(p => !string.IsNullOrEmpty(p.InsurerName))
               .WithMessage(maxLengthMessage);

            RuleFor(p => p.PolicyholderName)
                .Must(ValidatorHelpers.IsTextLengthValid)
               .When(p => !string.IsNullOrEmpty(p.PolicyholderName))
               .WithMessage(maxLengthMessage);


            RuleFor(p => p.Nric)
                .Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.Nric))
                .WithMessage(maxLengthMessage);
        }
        /// <summary>
        /// Entry point that runs the five rules and returns their result.
        /// </summary>
        public override ValidationResult IsSatisfiedby(SupplementaryFormH entity)
        {
            return Validate(entity);
        }
    }
}
