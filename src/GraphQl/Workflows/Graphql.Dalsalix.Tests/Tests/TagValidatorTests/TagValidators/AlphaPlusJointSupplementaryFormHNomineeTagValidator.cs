/*
 * Checks a SupplementaryFormH nominee form by running one length rule for each of its text fields.
 * The constructor registers 22 FluentValidation rules, one per property: five for each of four
 * nominees, plus one for TotalShare and one for AdditionalCopyValue. IsSatisfiedby then runs all
 * of them through Validate. Each rule passes the property value to
 * ValidatorHelpers.IsTextLengthValid, but only when the value is neither null nor empty. A field
 * that is left blank therefore never produces a failure.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Ecap.Entities.Workflow;
using Dalsalix.Ecap.GraphQL.TagValidator;

namespace TagValidators
{
    /// <summary>
    /// RuleFor, Validate and the overridable IsSatisfiedby come from ITagSpecificValidator, so
    /// rules registered in the constructor are the whole rule set seen by callers.
    /// </summary>
    public class AlphaPlusJointSupplementaryFormHNomineeTagValidator : ITagSpecificValidator<SupplementaryFormH>
    {

        public AlphaPlusJointSupplementaryFormHNomineeTagValidator()
        {
            // Every rule shares this one message, so a failure tells which property broke the
            // limit only through its property name in the ValidationResult, not through the text.
            string genericErrorMessage = "Maximum character limit exceeded.";

            // The When guard skips the length check for null or empty input, so IsTextLengthValid
            // only ever sees non-empty strings. A new field added here needs the same guard to
            // keep blanks valid.
            RuleFor(p => p.FirstNomineeName).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.FirstNomineeName)).WithMessage(genericErrorMessage);
            RuleFor(p => p.FirstNomineeNRIC).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.FirstNomineeNRIC)).WithMessage(genericErrorMessage);
            RuleFor(p => p.FirstNomineeAddress).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.FirstNomineeAddress)).WithMessage(genericErrorMessage);
            RuleFor(p => p.FirstNomineeRelation).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.FirstNomineeRelation)).WithMessage(genericErrorMessage);
            // Share values are stored as text and are checked only for length here, not parsed as
            // numbers.
            RuleFor(p => p.FirstNomineeShare).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.FirstNomineeShare)).WithMessage(genericErrorMessage);

            RuleFor(p => p.SecondNomineeName).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.SecondNomineeName)).WithMessage(genericErrorMessage);
            RuleFor(p => p.SecondNomineeNRIC).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.SecondNomineeNRIC)).WithMessage(genericErrorMessage);
            RuleFor(p => p.SecondNomineeAddress).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.SecondNomineeAddress)).WithMessage(genericErrorMessage);
            RuleFor(p => p.SecondNomineeRelation).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.SecondNomineeRelation)).WithMessage(genericErrorMessage);
            RuleFor(p => p.SecondNomineeShare).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.SecondNomineeShare)).WithMessage(genericErrorMessage);

            RuleFor(p => p.ThirdNomineeName).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.ThirdNomineeName)).WithMessage(genericErrorMessage);
            RuleFor(p => p.ThirdNomineeNRIC).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.ThirdNomineeNRIC)).WithMessage(genericErrorMessage);
            RuleFor(p => p.ThirdNomineeAddress).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.ThirdNomineeAddress)).WithMessage(genericErrorMessage);
            RuleFor(p => p.ThirdNomineeRelation).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.ThirdNomineeRelation)).WithMessage(genericErrorMessage);
            RuleFor(p => p.ThirdNomineeShare).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.ThirdNomineeShare)).WithMessage(genericErrorMessage);

            RuleFor(p => p.FourthNomineeName).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.FourthNomineeName)).WithMessage(genericErrorMessage);
            RuleFor(p => p.FourthNomineeNRIC).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.FourthNomineeNRIC)).WithMessage(genericErrorMessage);
            RuleFor(p => p.FourthNomineeAddress).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.FourthNomineeAddress)).WithMessage(genericErrorMessage);
            RuleFor(p => p.FourthNomineeRelation).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.FourthNomineeRelation)).WithMessage(genericErrorMessage);
            RuleFor(p => p.FourthNomineeShare).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.FourthNomineeShare)).WithMessage(genericErrorMessage);

            // TotalShare is length-checked on its own; no rule here compares it with the four
            // nominee shares.
            RuleFor(p => p.TotalShare).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.TotalShare)).WithMessage(genericErrorMessage);
            RuleFor(p => p.AdditionalCopyValue).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.AdditionalCopyValue)).WithMessage(genericErrorMessage);
        }

        /// <summary>
        /// Returns FluentValidation's result for all 22 rules; IsValid is true when every non-empty
        /// field passes IsTextLengthValid.
        /// </summary>
        public override ValidationResult IsSatisfiedby(SupplementaryFormH entity)
        {
            return Validate(entity);
        }
    }
}
