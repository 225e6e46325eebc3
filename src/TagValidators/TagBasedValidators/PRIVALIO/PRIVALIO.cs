/*
 * Checks a surrender record of type SgSurrender for text fields that exceed the length allowed by
 * ValidatorHelpers.IsTextLengthValid. The constructor registers one rule per string property, and
 * each rule skips null or empty values. IsSatisfiedby runs those rules through the inherited
 * Validate call. No rule makes a field required or checks its format, so an object whose text
 * fields are all empty passes. The rules must be registered before validation runs, and the
 * constructor does this for every instance.
 */
using Newtonsoft.Json;
using Dalsalix.AppSuite.DataDefination.Core.Workflow;
using Dalsalix.Ecap.TagValidator;
using FluentValidation;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators.TagBasedValidators.PRIVALIO
{
    /// <summary>
    /// Validator for SgSurrender, plugged in through ITagSpecificValidator; apart from
    /// construction, its only public entry point is IsSatisfiedby.
    /// </summary>
    public class SgSurrenderTagValidator : ITagSpecificValidator<SgSurrender>
    {
        /// <summary>
        /// Each rule below follows one pattern: Must applies the shared length check, When skips it
        /// for null or empty text, and WithMessage sets the failure text. Adding a field means
        /// copying that three-part chain with the new property.
        /// </summary>
        public SgSurrenderTagValidator()
        {
            // Because of the When guard, IsTextLengthValid never receives null or an empty string,
            // so empty optional fields produce no error; removing the guard would pass null values
            // to the helper.
            RuleFor(p => p.IdentifyContactNumber).Must(ValidatorHelpers.IsTextLengthValid)
            .When(p => !string.IsNullOrEmpty(p.IdentifyContactNumber)).WithMessage("Maximum character limit exceeded.");

            RuleFor(p => p.IdentifyFirstPolicyHolderTitle).Must(ValidatorHelpers.IsTextLengthValid)
                    .When(p => !string.IsNullOrEmpty(p.IdentifyFirstPolicyHolderTitle)).WithMessage("Maximum character limit exceeded.");

            RuleFor(p => p.IdentifyfirstPolicyHolderCorporateName).Must(ValidatorHelpers.IsTextLengthValid)
                    .When(p => !string.IsNullOrEmpty(p.IdentifyfirstPolicyHolderCorporateName)).WithMessage("Maximum character limit exceeded.");

            RuleFor(p => p.IdentifyfirstPolicyHolderFirstName).Must(ValidatorHelpers.IsTextLengthValid)
                    .When(p => !string.IsNullOrEmpty(p.IdentifyfirstPolicyHolderFirstName)).WithMessage("Maximum character limit exceeded.");

            RuleFor(p => p.IdentifyfirstPolicyHolderTaxIdentification).Must(ValidatorHelpers.IsTextLengthValid)
                    .When(p => !string.IsNullOrEmpty(p.IdentifyfirstPolicyHolderTaxIdentification)).WithMessage("Maximum character limit exceeded.");

            RuleFor(p => p.IdentifyfirstPolicyHolderUniqueNo).Must(ValidatorHelpers.IsTextLengthValid)
                    .When(p => !string.IsNullOrEmpty(p.IdentifyfirstPolicyHolderUniqueNo)).WithMessage("Maximum character limit exceeded.");

            RuleFor(p => p.IdentifysecondPolicyHolderTitle).Must(ValidatorHelpers.IsTextLengthValid)
                    .When(p => !string.IsNullOrEmpty(p.IdentifysecondPolicyHolderTitle)).WithMessage("Maximum character limit exceeded.");

            RuleFor(p => p.IdentifysecondPolicyHolderCorporateName).Must(ValidatorHelpers.IsTextLengthValid)
                    .When(p => !string.IsNullOrEmpty(p.IdentifysecondPolicyHolderCorporateName)).WithMessage("Maximum character limit exceeded.");

            RuleFor(p => p.IdentifysecondPolicyHolderFirstName).Must(ValidatorHelpers.IsTextLengthValid)
                    .When(p => !string.IsNullOrEmpty(p.IdentifysecondPolicyHolderFirstName)).WithMessage("Maximum character limit exceeded.");

            RuleFor(p => p.IdentifysecondPolicyHolderTaxIdentification).Must(ValidatorHelpers.IsTextLengthValid)
                    .When(p => !string.IsNullOrEmpty(p.IdentifysecondPolicyHolderTaxIdentification)).WithMessage("Maximum character limit exceeded.");

            RuleFor(p => p.IdentifysecondPolicyHolderUniqueNo).Must(ValidatorHelpers.IsTextLengthValid)
                    .When(p => !string.IsNullOrEmpty(p.IdentifysecondPolicyHolderUniqueNo)).WithMessage("Maximum character limit exceeded.");

            // The surrender-section fields that follow are still plain strings checked only for
            // length, so an unexpected surrender type passes as long as it fits.
            RuleFor(p => p.SurrSurrenderType).Must(ValidatorHelpers.IsTextLengthValid)
                    .When(p => !string.IsNullOrEmpty(p.SurrSurrenderType)).WithMessage("Maximum character limit exceeded.");

            // The amount is held as text, so only its length is checked: "abc" passes here if it
            // is short enough, and an empty string skips the rule entirely.
            RuleFor(p => p.SurrPartialSurrenderAmount).Must(ValidatorHelpers.IsTextLengthValid)
                    .When(p => !string.IsNullOrEmpty(p.SurrPartialSurrenderAmount)).WithMessage("Maximum character limit exceeded.");

            RuleFor(p => p.SurrPartialSurrenderCurrency).Must(ValidatorHelpers.IsTextLengthValid)
                    .When(p => !string.IsNullOrEmpty(p.SurrPartialSurrenderCurrency)).WithMessage("Maximum character limit exceeded.");

            RuleFor(p => p.SurrBankAccountHolders).Must(ValidatorHelpers.IsTextLengthValid)
                    .When(p => !string.IsNullOrEmpty(p.SurrBankAccountHolders)).WithMessage("Maximum character limit exceeded.");

            // IBAN, BIC and the other banking fields get the same length-only rule, with no
            // checksum or pattern applied.
            RuleFor(p => p.SurrIBANAccountNumber).Must(ValidatorHelpers.IsTextLengthValid)
                    .When(p => !string.IsNullOrEmpty(p.SurrIBANAccountNumber)).WithMessage("Maximum character limit exceeded.");

            RuleFor(p => p.SurrSurrenderCurrency).Must(ValidatorHelpers.IsTextLengthValid)
                    .When(p => !string.IsNullOrEmpty(p.SurrSurrenderCurrency)).WithMessage("Maximum character limit exceeded.");

            RuleFor(p => p.SurrFinancialInstitutionName).Must(ValidatorHelpers.IsTextLengthValid)
                    .When(p => !string.IsNullOrEmpty(p.SurrFinancialInstitutionName)).WithMessage("Maximum character limit exceeded.");

            RuleFor(p => p.SurrFinancialInstitutionBICCode).Must(ValidatorHelpers.IsTextLengthValid)
                    .When(p => !string.IsNullOrEmpty(p.SurrFinancialInstitutionBICCode)).WithMessage("Maximum character limit exceeded.");

            RuleFor(p => p.SurrFinancialInstitutionStreetNameAndNumber).Must(ValidatorHelpers.IsTextLengthValid)
                    .When(p => !string.IsNullOrEmpty(p.SurrFinancialInstitutionStreetNameAndNumber)).WithMessage("Maximum character limit exceeded.");

            RuleFor(p => p.SurrPostcodeAndTownOrCity).Must(ValidatorHelpers.IsTextLengthValid)
                    .When(p => !string.IsNullOrEmpty(p.SurrPostcodeAndTownOrCity)).WithMessage("Maximum character limit exceeded.");

            RuleFor(p => p.SurrCountry).Must(ValidatorHelpers.IsTextLengthValid)
                    .When(p => !string.IsNullOrEmpty(p.SurrCountry)).WithMessage("Maximum character limit exceeded.");

            RuleFor(p => p.SurrRelation).Must(ValidatorHelpers.IsTextLengthValid)
                    .When(p => !string.IsNullOrEmpty(p.SurrRelation)).WithMessage("Maximum character limit exceeded.");

            RuleFor(p => p.SurrReasonForSurrender).Must(ValidatorHelpers.IsTextLengthValid)
                    .When(p => !string.IsNullOrEmpty(p.SurrReasonForSurrender)).WithMessage("Maximum character limit exceeded.");

            RuleFor(p => p.SurrStreet).Must(ValidatorHelpers.IsTextLengthValid)
                    .When(p => !string.IsNullOrEmpty(p.SurrStreet)).WithMessage("Maximum character limit exceeded.");

            // Every field uses the same failure message, so callers must tell fields apart by the
            // property name FluentValidation records in each failure.
            RuleFor(p => p.SurrProof).Must(ValidatorHelpers.IsTextLengthValid)
                    .When(p => !string.IsNullOrEmpty(p.SurrProof)).WithMessage("Maximum character limit exceeded.");
        }

        
        /// <summary>
        /// Returns the full ValidationResult from Validate, which collects failures from every rule
        /// rather than stopping at the first. A field over the limit adds one error named after its
        /// property, and IsValid is true only when no rule fails.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(SgSurrender entity)
        {
            return Validate(entity);
        }
    }
}
