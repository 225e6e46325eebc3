/*
 * Checks the witness fields of a SupplementaryFormH against a shared length rule. The constructor
 * registers one rule per field for two witnesses. IsSatisfiedby passes the entity to the inherited
 * Validate, which runs those rules and returns every failure in a single result.
 */
using FluentValidation;
using Dalsalix.Ecap.Entities.Workflow;
using Dalsalix.Ecap.GraphQL.Entity;
using Dalsalix.Ecap.GraphQL.TagValidator;

namespace TagValidators
{
    public class AlphaPlusJointSupplementaryFormHWitnessTagValidator : ITagSpecificValidator<SupplementaryFormH>
    {
        public AlphaPlusJointSupplementaryFormHWitnessTagValidator()
        {
            // One message is shared by all eight rules, so the only way to tell failures apart is
            // the property each one names.
            var message = "Maximum character limit exceeded.";
            // Each When guard skips the length check for a null or empty value, so blank witness
            // fields never fail; only text that is present is measured by
            // ValidatorHelpers.IsTextLengthValid.
            RuleFor(p => p.FirstWitnessName).Must(ValidatorHelpers.IsTextLengthValid).
              When(p => !string.IsNullOrEmpty(p.FirstWitnessName)).WithMessage(message);
            RuleFor(p => p.FirstWitnessNRIC).Must(ValidatorHelpers.IsTextLengthValid).
               When(p => !string.IsNullOrEmpty(p.FirstWitnessNRIC)).WithMessage(message);
            RuleFor(p => p.FirstWitnessAddress).Must(ValidatorHelpers.IsTextLengthValid).
              When(p => !string.IsNullOrEmpty(p.FirstWitnessAddress)).WithMessage(message);
            RuleFor(p => p.FirstWitnesTelephone).Must(ValidatorHelpers.IsTextLengthValid).
              When(p => !string.IsNullOrEmpty(p.FirstWitnesTelephone)).WithMessage(message);

            RuleFor(p => p.SecondtWitnessName).Must(ValidatorHelpers.IsTextLengthValid).
              When(p => !string.IsNullOrEmpty(p.SecondtWitnessName)).WithMessage(message);
            RuleFor(p => p.SecondtWitnessNRIC).Must(ValidatorHelpers.IsTextLengthValid).
              When(p => !string.IsNullOrEmpty(p.SecondtWitnessNRIC)).WithMessage(message);
            RuleFor(p => p.SecondWitnessAddress).Must(ValidatorHelpers.IsTextLengthValid).
              When(p => !string.IsNullOrEmpty(p.SecondWitnessAddress)).WithMessage(message);
            RuleFor(p => p.SecondWitnesTelephone).Must(ValidatorHelpers.IsTextLengthValid).
              When(p => !string.IsNullOrEmpty(p.SecondWitnesTelephone)).WithMessage(message);



        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(SupplementaryFormH entity)
        {
            return Validate(entity);
        }
    }
}
