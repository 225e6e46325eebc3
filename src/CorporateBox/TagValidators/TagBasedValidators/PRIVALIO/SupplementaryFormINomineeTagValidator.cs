/*
 * Checks the text fields of a SupplementaryFormI nominee section against a shared length rule,
 * using FluentValidation rules inherited through ITagSpecificValidator. The constructor registers
 * one rule per field. Each rule runs ValidatorHelpers.IsTextLengthValid only when that field holds
 * text, and reports the same message on failure. IsSatisfiedby is the entry point: it runs every
 * registered rule against one entity and returns the collected result. Because the rules are built
 * in the constructor, one instance can validate any number of entities.
 */
using FluentValidation;
using Dalsalix.AppSuite.DataDefination.Core.Workflow;
using Dalsalix.Ecap.TagValidator;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators.TagBasedValidators.PRIVALIO
{
    /// <summary>
    /// The base type supplies RuleFor and Validate and declares IsSatisfiedby, which this class
    /// overrides. The rules live on the instance, so they must be registered before any call to
    /// IsSatisfiedby.
    /// </summary>
    public class SupplementaryFormINomineeTagValidator : ITagSpecificValidator<SupplementaryFormI>
    {
        /// <summary>
        /// Registers 39 rules: nine fields for each of four nominees, then the total share, the
        /// additional copy and the first witness name. FluentValidation evaluates rules in
        /// registration order, so failures appear in the result in this order.
        /// </summary>
        public SupplementaryFormINomineeTagValidator()
        {
            // Every rule shares this one text. Callers therefore tell failures apart by the
            // property name on each failure, not by the message.
            var errorMessage = "Maximum character exceeded.";

            // The When guard skips null and empty strings, so a blank field never fails, whatever
            // IsTextLengthValid would return for it. For example, NomineeFirstNomineeIs = null
            // gives no error, while "abc" is passed to IsTextLengthValid, which decides alone.
            RuleFor(p => p.NomineeFirstNomineeIs).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.NomineeFirstNomineeIs)).WithMessage(errorMessage);
            RuleFor(p => p.NomineeFirstNomineeIndividualName).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.NomineeFirstNomineeIndividualName)).WithMessage(errorMessage);
            RuleFor(p => p.NomineeFirstNomineeIndividualNRIC).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.NomineeFirstNomineeIndividualNRIC)).WithMessage(errorMessage);
            RuleFor(p => p.NomineeFirstNomineeIndividualAddress).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.NomineeFirstNomineeIndividualAddress)).WithMessage(errorMessage);
            // Share values are strings here, and only their length is checked. A non-numeric share
            // passes as long as IsTextLengthValid accepts its length.
            RuleFor(p => p.NomineeFirstNomineeIndividualShare).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.NomineeFirstNomineeIndividualShare)).WithMessage(errorMessage);
            // The non-individual fields are checked as well as the individual ones, whatever
            // NomineeFirstNomineeIs holds. No rule links the selector to either group, so filling
            // both groups raises no error.
            RuleFor(p => p.NomineeFirstNomineeNotIndividualName).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.NomineeFirstNomineeNotIndividualName)).WithMessage(errorMessage);
            RuleFor(p => p.NomineeFirstNomineeNotIndividualUniqueEntity).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.NomineeFirstNomineeNotIndividualUniqueEntity)).WithMessage(errorMessage);
            RuleFor(p => p.NomineeFirstNomineeNotIndividualAddress).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.NomineeFirstNomineeNotIndividualAddress)).WithMessage(errorMessage);
            RuleFor(p => p.NomineeFirstNomineeNotIndividualShare).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.NomineeFirstNomineeNotIndividualShare)).WithMessage(errorMessage);
            // The second nominee repeats the first nominee's nine-field block exactly. A new field
            // added to one nominee needs its own rule in each of the four blocks.
            RuleFor(p => p.NomineeSecondNomineeIs).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.NomineeSecondNomineeIs)).WithMessage(errorMessage);
            RuleFor(p => p.NomineeSecondNomineeIndividualName).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.NomineeSecondNomineeIndividualName)).WithMessage(errorMessage);
            RuleFor(p => p.NomineeSecondNomineeIndividualNRIC).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.NomineeSecondNomineeIndividualNRIC)).WithMessage(errorMessage);
            RuleFor(p => p.NomineeSecondNomineeIndividualAddress).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.NomineeSecondNomineeIndividualAddress)).WithMessage(errorMessage);
            RuleFor(p => p.NomineeSecondNomineeIndividualShare).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.NomineeSecondNomineeIndividualShare)).WithMessage(errorMessage);
            RuleFor(p => p.NomineeSecondNomineeNotIndividualName).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.NomineeSecondNomineeNotIndividualName)).WithMessage(errorMessage);
            RuleFor(p => p.NomineeSecondNomineeNotIndividualUniqueEntity).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.NomineeSecondNomineeNotIndividualUniqueEntity)).WithMessage(errorMessage);
            RuleFor(p => p.NomineeSecondNomineeNotIndividualAddress).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.NomineeSecondNomineeNotIndividualAddress)).WithMessage(errorMessage);
            RuleFor(p => p.NomineeSecondNomineeNotIndividualShare).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.NomineeSecondNomineeNotIndividualShare)).WithMessage(errorMessage);
            // Third nominee block: same nine fields, same guard and same message as the blocks
            // above.
            RuleFor(p => p.NomineeThirdNomineeIs).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.NomineeThirdNomineeIs)).WithMessage(errorMessage);
            RuleFor(p => p.NomineeThirdNomineeIndividualName).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.NomineeThirdNomineeIndividualName)).WithMessage(errorMessage);
            RuleFor(p => p.NomineeThirdNomineeIndividualNRIC).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.NomineeThirdNomineeIndividualNRIC)).WithMessage(errorMessage);
            RuleFor(p => p.NomineeThirdNomineeIndividualAddress).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.NomineeThirdNomineeIndividualAddress)).WithMessage(errorMessage);
            RuleFor(p => p.NomineeThirdNomineeIndividualShare).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.NomineeThirdNomineeIndividualShare)).WithMessage(errorMessage);
            RuleFor(p => p.NomineeThirdNomineeNotIndividualName).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.NomineeThirdNomineeNotIndividualName)).WithMessage(errorMessage);
            RuleFor(p => p.NomineeThirdNomineeNotIndividualUniqueEntity).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.NomineeThirdNomineeNotIndividualUniqueEntity)).WithMessage(errorMessage);
            RuleFor(p => p.NomineeThirdNomineeNotIndividualAddress).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.NomineeThirdNomineeNotIndividualAddress)).WithMessage(errorMessage);
            RuleFor(p => p.NomineeThirdNomineeNotIndividualShare).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.NomineeThirdNomineeNotIndividualShare)).WithMessage(errorMessage);
            // Fourth and last nominee block. This validator has no rules for a fifth nominee.
            RuleFor(p => p.NomineeFourthNomineeIs).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.NomineeFourthNomineeIs)).WithMessage(errorMessage);
            RuleFor(p => p.NomineeFourthNomineeIndividualName).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.NomineeFourthNomineeIndividualName)).WithMessage(errorMessage);
            RuleFor(p => p.NomineeFourthNomineeIndividualNRIC).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.NomineeFourthNomineeIndividualNRIC)).WithMessage(errorMessage);
            RuleFor(p => p.NomineeFourthNomineeIndividualAddress).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.NomineeFourthNomineeIndividualAddress)).WithMessage(errorMessage);
            RuleFor(p => p.NomineeFourthNomineeIndividualShare).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.NomineeFourthNomineeIndividualShare)).WithMessage(errorMessage);
            RuleFor(p => p.NomineeFourthNomineeNotIndividualName).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.NomineeFourthNomineeNotIndividualName)).WithMessage(errorMessage);
            RuleFor(p => p.NomineeFourthNomineeNotIndividualUniqueEntity).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.NomineeFourthNomineeNotIndividualUniqueEntity)).WithMessage(errorMessage);
            RuleFor(p => p.NomineeFourthNomineeNotIndividualAddress).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.NomineeFourthNomineeNotIndividualAddress)).WithMessage(errorMessage);
            RuleFor(p => p.NomineeFourthNomineeNotIndividualShare).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.NomineeFourthNomineeNotIndividualShare)).WithMessage(errorMessage);
            // Only the length of the total is checked. Nothing here compares it with the four
            // nominees' share fields or requires it to be present.
            RuleFor(p => p.NomineeTotalShare).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.NomineeTotalShare)).WithMessage(errorMessage);
            RuleFor(p => p.NomineeAdditionalCopy).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.NomineeAdditionalCopy)).WithMessage(errorMessage);
            // Only the first witness name has a rule in this validator.
            RuleFor(p => p.NomineeFirstWitnessName).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.NomineeFirstWitnessName)).WithMessage(errorMessage);
        }

        /// <summary>
        /// Runs all 39 rules through the inherited Validate and returns its result directly. A
        /// failed rule adds an entry to the result's error list and does not throw. An entity whose
        /// fields are all empty yields a result with no errors.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(SupplementaryFormI entity)
        {
            return Validate(entity);
        }
    }
}
