/*
 * Checks the eight witness fields of a SupplementaryFormH against the shared text-length rule: the
 * name, NRIC, address and telephone of a first and a second witness. The constructor registers one
 * FluentValidation rule per field. IsSatisfiedby then runs all of those rules through the base
 * Validate call.
 */
using FluentValidation;
using Dalsalix.AppSuite.DataDefination.Core.Workflow;
using Dalsalix.Ecap.TagValidator;
using System.Linq.Expressions;
using static TagValidators.MigratedFromWorkflow.ValidatorHelpers;

namespace TagValidators.TagBasedValidators.PRIVALIO
{
    /// <summary>
	/// Tag Name : PRIVALIO
	/// </summary>
    public class AlphaPlusJointSupplementaryFormHWitnessTagValidator : ITagSpecificValidator<SupplementaryFormH>
    {
        public AlphaPlusJointSupplementaryFormHWitnessTagValidator()
        {
            // One message is shared by every rule, so a failure's property name, not its text,
            // tells which witness field was too long.
            string message = "Maximum character limit exceeded.";

            RuleFor(p => p.FirstWitnessName)
                .Must(IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.FirstWitnessName))
                .WithMessage(message);

            RuleFor(p => p.FirstWitnessNRIC)
                .Must(IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.FirstWitnessNRIC))
                .WithMessage(message);

            RuleFor(p => p.FirstWitnessAddress)
                .Must(IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.FirstWitnessAddress))
                .WithMessage(message);

            RuleFor(p => p.FirstWitnesTelephone)
                .Must(IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.FirstWitnesTelephone))
                .WithMessage(message);

            RuleFor(p => p.SecondtWitnessName)
                .Must(IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.SecondtWitnessName))
                .WithMessage(message);

            RuleFor(p => p.SecondtWitnessNRIC)
                .Must(IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.SecondtWitnessNRIC))
                .WithMessage(message);

            RuleFor(p => p.SecondWitnessAddress)
                .Must(IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.SecondWitnessAddress))
                .WithMessage(message);

            RuleFor(p => p.SecondWitnesTelephone)
                .Must(IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.SecondWitnesTelephone))
                .WithMessage(message);
        }

        /// <summary>
        /// Delegates to the rules built in the constructor; the result holds one failure per
        /// witness field whose non-empty text fails IsTextLengthValid, and no failures when every
        /// field is blank or within the limit.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(SupplementaryFormH entity)
        {
            return base.Validate(entity);
        }
    }
}
