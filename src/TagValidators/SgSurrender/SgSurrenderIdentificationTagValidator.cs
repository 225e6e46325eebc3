/*
 * Checks the text fields of an SgSurrender that identify the contact and the first and second
 * policy holders against ValidatorHelpers.IsTextLengthValid. The constructor sets up eleven such
 * rules. Each rule is skipped when its field is null or empty. IsSatisfiedby runs every rule on an
 * entity and returns the combined result.
 */
using FluentValidation;
using Dalsalix.Ecap.Entities.Workflow;
using Dalsalix.Ecap.GraphQL.TagValidator;

namespace TagValidators
{
    public class SgSurrenderIdentificationTagValidator : ITagSpecificValidator<SgSurrender>
    {
        public SgSurrenderIdentificationTagValidator()
        {
            // All eleven rules share this message, so a failure's property name is what tells
            // which field was too long.
            var errorMessage = "Maximum character exceeded.";          

            // The When guard means a null or empty value is never reported, because
            // IsTextLengthValid is only consulted for text that is present.
            RuleFor(p => p.IdentifyContactNumber).Must(ValidatorHelpers.IsTextLengthValid).When(p=>!string.IsNullOrEmpty(p.IdentifyContactNumber)).WithMessage(errorMessage);
            RuleFor(p => p.IdentifyFirstPolicyHolderTitle).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.IdentifyFirstPolicyHolderTitle)).WithMessage(errorMessage);
            RuleFor(p => p.IdentifyfirstPolicyHolderCorporateName).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.IdentifyfirstPolicyHolderCorporateName)).WithMessage(errorMessage);
            RuleFor(p => p.IdentifyfirstPolicyHolderFirstName).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.IdentifyfirstPolicyHolderFirstName)).WithMessage(errorMessage);
            RuleFor(p => p.IdentifyfirstPolicyHolderTaxIdentification).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.IdentifyfirstPolicyHolderTaxIdentification)).WithMessage(errorMessage);
            RuleFor(p => p.IdentifyfirstPolicyHolderUniqueNo).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.IdentifyfirstPolicyHolderUniqueNo)).WithMessage(errorMessage);
            // The second policy holder fields follow the same pattern, so leaving the second
            // holder blank produces no failures.
            RuleFor(p => p.IdentifysecondPolicyHolderTitle).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.IdentifysecondPolicyHolderTitle)).WithMessage(errorMessage);
            RuleFor(p => p.IdentifysecondPolicyHolderCorporateName).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.IdentifysecondPolicyHolderCorporateName)).WithMessage(errorMessage);
            RuleFor(p => p.IdentifysecondPolicyHolderFirstName).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.IdentifysecondPolicyHolderFirstName)).WithMessage(errorMessage);
            RuleFor(p => p.IdentifysecondPolicyHolderTaxIdentification).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.IdentifysecondPolicyHolderTaxIdentification)).WithMessage(errorMessage);
            RuleFor(p => p.IdentifysecondPolicyHolderUniqueNo).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.IdentifysecondPolicyHolderUniqueNo)).WithMessage(errorMessage);
        }


        /// <summary>
        /// Returns the whole ValidationResult from Validate rather than a bool, so callers read
        /// IsValid and the per-field errors from it.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(SgSurrender entity)
        {
            return Validate(entity);
        }
    }
}
