/*
 * Checks the length of five free-text insurance fields on SupplementaryFormI with
 * ValidatorHelpers.IsTextLengthValid. Each rule has its own When guard, so a null or empty field
 * is skipped and passes, and no field is required. Any non-empty value that fails reports the
 * shared "Maximum character exceeded." message.
 */
using FluentValidation;
using FluentValidation.Results;
using Selise.Ecap.TagValidator;
using Selise.AppSuite.DataDefination.Core.Workflow;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators.TagBasedValidators.PRIVALIO
{

    public class SupplementaryFormIInstructionsTagValidator : ITagSpecificValidator<SupplementaryFormI>
    {

        public SupplementaryFormIInstructionsTagValidator()
        {
            // One constant keeps the error text identical across every length rule.
            const string MaximumCharacter = "Maximum character exceeded.";


            //InsPlanName

            RuleFor(p => p.InsPlanName)
                .Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.InsPlanName))
                .WithMessage(MaximumCharacter); ;



            //InsSumAssured             

            RuleFor(p => p.InsSumAssured)
                .Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.InsSumAssured))
                .WithMessage(MaximumCharacter);

            //InsInsurerName                

            RuleFor(p => p.InsInsurerName)
                .Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.InsInsurerName))
                .WithMessage(MaximumCharacter);

            //InsPolicyholderName            

            RuleFor(p => p.InsPolicyholderName)
                .Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.InsPolicyholderName))
                .WithMessage(MaximumCharacter);

            //InsNric

            RuleFor(p => p.InsNric)
                .Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.InsNric))
                .WithMessage(MaximumCharacter);

        }
        /// <summary>
        /// Runs all five length rules against the form and returns every failure collected.
        /// </summary>
        public override ValidationResult IsSatisfiedby(SupplementaryFormI entity)
        {
            return Validate(entity);
        }
    }
}
