/*
 * Checks the text fields of an SgSurrender workflow entity against a shared length rule using
 * FluentValidation. The constructor registers one rule per string property: identification details
 * for the first and second policy holder, then the surrender, bank and address fields. Each rule
 * calls ValidatorHelpers.IsTextLengthValid only when the value is non-empty. IsSatisfiedby
 * overrides the base type's method and runs every registered rule through Validate, returning the
 * collected failures.
 */
using FluentValidation;
using Selise.Ecap.Entities.Workflow;
using Selise.Ecap.GraphQL.TagValidator;
using FluentValidation.Results;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators
{
    /// <summary>
    /// The class has no fields of its own beyond the rules its constructor registers, so one
    /// instance can validate many entities in turn.
    /// </summary>
    public class SgSurrenderTagValidator : ITagSpecificValidator<SgSurrender>
    {
        /// <summary>
        /// Rules are registered once, when the validator is built, and they run in the order
        /// written here, so failures appear in the result in this same order.
        /// </summary>
        public SgSurrenderTagValidator()
        {
            // Every rule shares this message, so one failure is told apart from another only by
            // the property name FluentValidation attaches to it, for example SurrCountry.
            var textMaxLengthExceeded = "Maximum character limit exceeded.";


            // This pattern repeats for each property below. When skips the Must check for null or
            // "" values, so an absent field always passes, while a whitespace-only string is not
            // empty and still goes through IsTextLengthValid. For example, IdentifyContactNumber =
            // null adds no error, and a value for which IsTextLengthValid returns false adds one
            // error carrying textMaxLengthExceeded.
            RuleFor(p=> p.IdentifyContactNumber)
                .Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.IdentifyContactNumber))
                .WithMessage(textMaxLengthExceeded);

            RuleFor(p => p.IdentifyFirstPolicyHolderTitle)
                .Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.IdentifyFirstPolicyHolderTitle))
                .WithMessage(textMaxLengthExceeded);

            RuleFor(p => p.IdentifyfirstPolicyHolderCorporateName)
                .Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.IdentifyfirstPolicyHolderCorporateName))
                .WithMessage(textMaxLengthExceeded);

            RuleFor(p => p.IdentifyfirstPolicyHolderFirstName)
                .Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.IdentifyfirstPolicyHolderFirstName))
                .WithMessage(textMaxLengthExceeded);

            RuleFor(p => p.IdentifyfirstPolicyHolderTaxIdentification)
                .Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.IdentifyfirstPolicyHolderTaxIdentification))
                .WithMessage(textMaxLengthExceeded);

            RuleFor(p => p.IdentifyfirstPolicyHolderUniqueNo)
                .Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.IdentifyfirstPolicyHolderUniqueNo))
                .WithMessage(textMaxLengthExceeded);

            // The second policy holder's five fields mirror the first holder's five, with the same
            // conditional length check.
            RuleFor(p => p.IdentifysecondPolicyHolderTitle)
                .Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.IdentifysecondPolicyHolderTitle))
                .WithMessage(textMaxLengthExceeded);

            RuleFor(p => p.IdentifysecondPolicyHolderCorporateName)
                .Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.IdentifysecondPolicyHolderCorporateName))
                .WithMessage(textMaxLengthExceeded);

            RuleFor(p => p.IdentifysecondPolicyHolderFirstName)
                .Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.IdentifysecondPolicyHolderFirstName))
                .WithMessage(textMaxLengthExceeded);

            RuleFor(p => p.IdentifysecondPolicyHolderTaxIdentification)
                .Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.IdentifysecondPolicyHolderTaxIdentification))
                .WithMessage(textMaxLengthExceeded);

            RuleFor(p => p.IdentifysecondPolicyHolderUniqueNo)
                .Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.IdentifysecondPolicyHolderUniqueNo))
                .WithMessage(textMaxLengthExceeded);

            // The surrender fields follow. Each one is still only length-checked, with no check on
            // which values are allowed.
            RuleFor(p => p.SurrSurrenderType)
                .Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.SurrSurrenderType))
                .WithMessage(textMaxLengthExceeded);

            // The amount is held as a string and only its length is checked here; whether it
            // parses as a number is not tested.
            RuleFor(p => p.SurrPartialSurrenderAmount)
                .Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.SurrPartialSurrenderAmount))
                .WithMessage(textMaxLengthExceeded);

            RuleFor(p => p.SurrPartialSurrenderCurrency)
                .Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.SurrPartialSurrenderCurrency))
                .WithMessage(textMaxLengthExceeded);

            RuleFor(p => p.SurrBankAccountHolders)
                .Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.SurrBankAccountHolders))
                .WithMessage(textMaxLengthExceeded);

            // Only length is checked for the IBAN and, below, the BIC code; their format is not
            // validated in this class.
            RuleFor(p => p.SurrIBANAccountNumber)
                .Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.SurrIBANAccountNumber))
                .WithMessage(textMaxLengthExceeded);

            RuleFor(p => p.SurrSurrenderCurrency)
                .Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.SurrSurrenderCurrency))
                .WithMessage(textMaxLengthExceeded);

            RuleFor(p => p.SurrFinancialInstitutionName)
                .Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.SurrFinancialInstitutionName))
                .WithMessage(textMaxLengthExceeded);

            RuleFor(p => p.SurrFinancialInstitutionBICCode)
                .Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.SurrFinancialInstitutionBICCode))
                .WithMessage(textMaxLengthExceeded);

            RuleFor(p => p.SurrFinancialInstitutionStreetNameAndNumber)
                .Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.SurrFinancialInstitutionStreetNameAndNumber))
                .WithMessage(textMaxLengthExceeded);

            RuleFor(p => p.SurrPostcodeAndTownOrCity)
                .Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.SurrPostcodeAndTownOrCity))
                .WithMessage(textMaxLengthExceeded);

            RuleFor(p => p.SurrCountry)
                .Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.SurrCountry))
                .WithMessage(textMaxLengthExceeded);

            RuleFor(p => p.SurrRelation)
                .Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.SurrRelation))
                .WithMessage(textMaxLengthExceeded);

            RuleFor(p => p.SurrReasonForSurrender)
                .Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.SurrReasonForSurrender))
                .WithMessage(textMaxLengthExceeded);

            RuleFor(p => p.SurrStreet)
                .Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.SurrStreet))
                .WithMessage(textMaxLengthExceeded);

            // This is the last rule. A string field on SgSurrender gets no length check unless a
            // rule like these is added to this constructor.
            RuleFor(p => p.SurrProof)
                .Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.SurrProof))
                .WithMessage(textMaxLengthExceeded);
        }

        /// <summary>
        /// Rules are independent, so every field over its limit is reported rather than stopping at
        /// the first. IsValid on the returned result is true only when no rule failed; for example,
        /// two over-length fields give IsValid false with two errors.
        /// </summary>
        public override ValidationResult IsSatisfiedby(SgSurrender entity)
        {
            return Validate(entity);
        }


    }
}
