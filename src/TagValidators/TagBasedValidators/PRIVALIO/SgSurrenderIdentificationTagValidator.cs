/*
 * Checks that eleven optional identification text fields of an SgSurrender stay within the length
 * that ValidatorHelpers.IsTextLengthValid accepts. The constructor registers one rule per field,
 * and IsSatisfiedby runs all of them through Validate. A field that is null or empty is skipped,
 * so it never fails.
 */
using FluentValidation;
using Dalsalix.AppSuite.DataDefination.Core.Workflow;
using Dalsalix.Ecap.TagValidator;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators.TagBasedValidators.PRIVALIO
{
    /// <summary>
    /// The base type provides RuleFor and Validate, and the rules built in the constructor are kept
    /// on this instance.
    /// </summary>
    public class SgSurrenderIdentificationTagValidator: ITagSpecificValidator<SgSurrender>
    {
        public SgSurrenderIdentificationTagValidator()
        {
            // All eleven rules share this text, so a failure names its field only through the
            // property name that FluentValidation records with it.
            var dataDigestMessage = "Maximum character exceeded.";
            // Each line calls the extension methods in static form. When wraps the Must, so a null
            // or empty contact number passes without the length check. WithMessage then replaces
            // the default Must message with the shared text.
            DefaultValidatorOptions.WithMessage(DefaultValidatorOptions.When(RuleFor(p => p.IdentifyContactNumber).Must(ValidatorHelpers.IsTextLengthValid), p => !string.IsNullOrEmpty(p.IdentifyContactNumber)), dataDigestMessage);
            DefaultValidatorOptions.WithMessage(DefaultValidatorOptions.When(RuleFor(p => p.IdentifyFirstPolicyHolderTitle).Must(ValidatorHelpers.IsTextLengthValid), p => !string.IsNullOrEmpty(p.IdentifyFirstPolicyHolderTitle)), dataDigestMessage);
            DefaultValidatorOptions.WithMessage(DefaultValidatorOptions.When(RuleFor(p => p.IdentifyfirstPolicyHolderCorporateName).Must(ValidatorHelpers.IsTextLengthValid), p => !string.IsNullOrEmpty(p.IdentifyfirstPolicyHolderCorporateName)), dataDigestMessage);
            DefaultValidatorOptions.WithMessage(DefaultValidatorOptions.When(RuleFor(p => p.IdentifyfirstPolicyHolderFirstName).Must(ValidatorHelpers.IsTextLengthValid), p => !string.IsNullOrEmpty(p.IdentifyfirstPolicyHolderFirstName)), dataDigestMessage);
            DefaultValidatorOptions.WithMessage(DefaultValidatorOptions.When(RuleFor(p => p.IdentifyfirstPolicyHolderTaxIdentification).Must(ValidatorHelpers.IsTextLengthValid), p => !string.IsNullOrEmpty(p.IdentifyfirstPolicyHolderTaxIdentification)), dataDigestMessage);
            DefaultValidatorOptions.WithMessage(DefaultValidatorOptions.When(RuleFor(p => p.IdentifyfirstPolicyHolderUniqueNo).Must(ValidatorHelpers.IsTextLengthValid), p => !string.IsNullOrEmpty(p.IdentifyfirstPolicyHolderUniqueNo)), dataDigestMessage);
            // The second policyholder's five fields repeat the pattern used for the first
            // policyholder's five fields.
            DefaultValidatorOptions.WithMessage(DefaultValidatorOptions.When(RuleFor(p => p.IdentifysecondPolicyHolderTitle).Must(ValidatorHelpers.IsTextLengthValid), p => !string.IsNullOrEmpty(p.IdentifysecondPolicyHolderTitle)), dataDigestMessage);
            DefaultValidatorOptions.WithMessage(DefaultValidatorOptions.When(RuleFor(p => p.IdentifysecondPolicyHolderCorporateName).Must(ValidatorHelpers.IsTextLengthValid), p => !string.IsNullOrEmpty(p.IdentifysecondPolicyHolderCorporateName)), dataDigestMessage);
            DefaultValidatorOptions.WithMessage(DefaultValidatorOptions.When(RuleFor(p => p.IdentifysecondPolicyHolderFirstName).Must(ValidatorHelpers.IsTextLengthValid), p => !string.IsNullOrEmpty(p.IdentifysecondPolicyHolderFirstName)), dataDigestMessage);
            DefaultValidatorOptions.WithMessage(DefaultValidatorOptions.When(RuleFor(p => p.IdentifysecondPolicyHolderTaxIdentification).Must(ValidatorHelpers.IsTextLengthValid), p => !string.IsNullOrEmpty(p.IdentifysecondPolicyHolderTaxIdentification)), dataDigestMessage);
            DefaultValidatorOptions.WithMessage(DefaultValidatorOptions.When(RuleFor(p => p.IdentifysecondPolicyHolderUniqueNo).Must(ValidatorHelpers.IsTextLengthValid), p => !string.IsNullOrEmpty(p.IdentifysecondPolicyHolderUniqueNo)), dataDigestMessage);
        }

        /// <summary>
        /// Runs every rule registered in the constructor and returns all failures together, so one
        /// call can report several fields that are too long.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(SgSurrender entity)
        {
            return Validate(entity);
        }
    }
}
