/*
 * Validates a SupplementaryFormH by checking the length of its text fields, one rule per field,
 * through a shared helper predicate. The constructor registers twenty-two rules: five for each of
 * four nominees, plus the total share and the additional-copy value. Each rule is skipped when its
 * field is null or empty, so blank fields always pass here. IsSatisfiedby runs every registered
 * rule against the given form and returns the collected result.
 */
using FluentValidation;
using Dalsalix.AppSuite.DataDefination.Core.Workflow;
using Dalsalix.Ecap.TagValidator;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators.TagBasedValidators.PRIVALIO
{
  /// <summary>
  /// RuleFor and Validate are inherited through the ITagSpecificValidator base, and the rules are
  /// built once per instance in the constructor.
  /// </summary>
  public  class AlphaPlusJointSupplementaryFormHNomineeTagValidator : ITagSpecificValidator<SupplementaryFormH>
    {
        public AlphaPlusJointSupplementaryFormHNomineeTagValidator() {
// All twenty-two rules share this one message, so a failure tells only which property failed, not
// the limit or the actual length.
var error = "Maximum character limit exceeded.";
// The When condition guards the Must check, so IsTextLengthValid is called only with a non-empty
// string. For example, a FirstNomineeName of null or "" yields no error, while a value the helper
// rejects yields one error with the message above.
RuleFor(p =>  p.FirstNomineeName)
                .Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.FirstNomineeName)).WithMessage(error);
RuleFor(p =>  p.FirstNomineeNRIC)
                .Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.FirstNomineeNRIC)).WithMessage(error);
RuleFor(p =>  p.FirstNomineeAddress)
                .Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.FirstNomineeAddress)).WithMessage(error);
RuleFor(p =>  p.FirstNomineeRelation)
                .Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.FirstNomineeRelation)).WithMessage(error);
RuleFor(p =>  p.FirstNomineeShare)
                .Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.FirstNomineeShare)).WithMessage(error);
// The second nominee's fields repeat the same five checks as the first, so a new nominee field
// needs a matching rule in each of the four nominee blocks.
RuleFor(p =>  p.SecondNomineeName)
                .Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.SecondNomineeName)).WithMessage(error);
RuleFor(p =>  p.SecondNomineeNRIC)
                .Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.SecondNomineeNRIC)).WithMessage(error);
RuleFor(p =>  p.SecondNomineeAddress)
                .Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.SecondNomineeAddress)).WithMessage(error);
RuleFor(p =>  p.SecondNomineeRelation)
                .Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.SecondNomineeRelation)).WithMessage(error);
RuleFor(p =>  p.SecondNomineeShare)
                .Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.SecondNomineeShare)).WithMessage(error);
RuleFor(p =>  p.ThirdNomineeName)
                .Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.ThirdNomineeName)).WithMessage(error);
RuleFor(p =>  p.ThirdNomineeNRIC)
                .Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.ThirdNomineeNRIC)).WithMessage(error);
RuleFor(p =>  p.ThirdNomineeAddress)
                .Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.ThirdNomineeAddress)).WithMessage(error);
RuleFor(p =>  p.ThirdNomineeRelation)
                .Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.ThirdNomineeRelation)).WithMessage(error);
RuleFor(p =>  p.ThirdNomineeShare)
                .Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.ThirdNomineeShare)).WithMessage(error);
RuleFor(p =>  p.FourthNomineeName)
                .Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.FourthNomineeName)).WithMessage(error);
RuleFor(p =>  p.FourthNomineeNRIC)
                .Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.FourthNomineeNRIC)).WithMessage(error);
RuleFor(p =>  p.FourthNomineeAddress)
                .Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.FourthNomineeAddress)).WithMessage(error);
RuleFor(p =>  p.FourthNomineeRelation)
                .Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.FourthNomineeRelation)).WithMessage(error);
RuleFor(p =>  p.FourthNomineeShare)
                .Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.FourthNomineeShare)).WithMessage(error);
// The total share gets only the same length check as the individual shares, and nothing here
// compares it with the sum of the four nominee shares.
RuleFor(p =>  p.TotalShare)
                .Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.TotalShare)).WithMessage(error);
RuleFor(p =>  p.AdditionalCopyValue)
                .Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.AdditionalCopyValue)).WithMessage(error);
        }
        /// <summary>
        /// Rules run independently of each other, so one form can yield several errors, at most one
        /// per field.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(SupplementaryFormH entity)
        {
            return Validate((SupplementaryFormH)entity);
        }
    }
}
