/*
 * Checks the length of the eight witness fields on a SupplementaryFormI: name, NRIC, address and
 * telephone for both the first and the second witness. Each field gets its own rule, built in the
 * constructor, that fails with "Maximum character exceeded." when
 * ValidatorHelpers.IsTextLengthValid rejects the value. IsSatisfiedby passes the entity to
 * Validate, which runs all of these rules together.
 */
using FluentValidation;
using FluentValidation.Results;
using Selise.AppSuite.DataDefination.Core.Workflow;
using Selise.Ecap.TagValidator;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators.TagBasedValidators.PRIVALIO
{
    public class SupplementaryFormIWitnessTagValidator : ITagSpecificValidator<SupplementaryFormI>
    {
        /// <summary>
        /// The returned result collects a failure for each witness field whose rule failed, so
        /// several messages can come back from one call.
        /// </summary>
        public override ValidationResult IsSatisfiedby(SupplementaryFormI entity)
        {
            return Validate(entity); 
        }
        public SupplementaryFormIWitnessTagValidator()
        {
             

            // The When guard skips null and empty values, so blank fields always pass and the
            // length helper only ever receives a non-empty string. Each of the following witness
            // fields uses this same pattern.
            RuleFor(p => p.WitnessFirstWitnessName).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.WitnessFirstWitnessName)).WithMessage("Maximum character exceeded.");
            RuleFor(p => p.WitnessFirstWitnessNRIC).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.WitnessFirstWitnessNRIC)).WithMessage("Maximum character exceeded.");
            RuleFor(p => p.WitnessFirstWitnessAddress).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.WitnessFirstWitnessAddress)).WithMessage("Maximum character exceeded.");
            RuleFor(p => p.WitnessFirstWitnesTelephone).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.WitnessFirstWitnesTelephone)).WithMessage("Maximum character exceeded.");
            // The second-witness rules mirror the first-witness ones. The property names are used
            // exactly as the entity declares them.
            RuleFor(p => p.WitnessSecondtWitnessName).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.WitnessSecondtWitnessName)).WithMessage("Maximum character exceeded.");
            RuleFor(p => p.WitnessSecondtWitnessNRIC).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.WitnessSecondtWitnessNRIC)).WithMessage("Maximum character exceeded.");
            RuleFor(p => p.WitnessSecondWitnessAddress).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.WitnessSecondWitnessAddress)).WithMessage("Maximum character exceeded.");
            RuleFor(p => p.WitnessSecondWitnesTelephone).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.WitnessSecondWitnesTelephone)).WithMessage("Maximum character exceeded.");
        }
    }
}
