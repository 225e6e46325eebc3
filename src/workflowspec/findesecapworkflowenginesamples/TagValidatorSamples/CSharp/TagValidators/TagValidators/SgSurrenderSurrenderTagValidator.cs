/*
 * Checks the text fields of an SgSurrender entity for length, returning a FluentValidation result
 * with one error per field that fails. Rules are registered once in the constructor, and
 * IsSatisfiedby later runs them all through Validate. Most fields go through
 * ValidatorHelpers.IsTextLengthValid, while the reason field has its own fixed limit. Empty or
 * null fields are never checked.
 */
using FluentValidation;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Entities.Workflow;

namespace TagValidators
{
    public class SgSurrenderSurrenderTagValidator : ITagSpecificValidator<SgSurrender>
    {
        public SgSurrenderSurrenderTagValidator()
        {
            // Every rule shares this one message, so callers can tell failures apart only by the
            // property name FluentValidation records with each error.
            var maxLengthErrorCode = "Maximum character exceeded.";

            // The When guard skips null and empty strings, so an absent optional field passes and
            // only filled-in text reaches IsTextLengthValid. For example, a null SurrSurrenderType
            // produces no error.
            RuleFor(p => p.SurrSurrenderType).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.SurrSurrenderType)).WithMessage(maxLengthErrorCode);
            RuleFor(p => p.SurrPartialSurrenderAmount).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.SurrPartialSurrenderAmount)).WithMessage(maxLengthErrorCode);
            RuleFor(p => p.SurrPartialSurrenderCurrency).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.SurrPartialSurrenderCurrency)).WithMessage(maxLengthErrorCode);
            RuleFor(p => p.SurrBankAccountHolders).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.SurrBankAccountHolders)).WithMessage(maxLengthErrorCode);
            RuleFor(p => p.SurrIBANAccountNumber).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.SurrIBANAccountNumber)).WithMessage(maxLengthErrorCode);
            RuleFor(p => p.SurrSurrenderCurrency).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.SurrSurrenderCurrency)).WithMessage(maxLengthErrorCode);
            RuleFor(p => p.SurrFinancialInstitutionName).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.SurrFinancialInstitutionName)).WithMessage(maxLengthErrorCode);
            RuleFor(p => p.SurrFinancialInstitutionBICCode).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.SurrFinancialInstitutionBICCode)).WithMessage(maxLengthErrorCode);
            RuleFor(p => p.SurrFinancialInstitutionStreetNameAndNumber).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.SurrFinancialInstitutionStreetNameAndNumber)).WithMessage(maxLengthErrorCode);
            RuleFor(p => p.SurrPostcodeAndTownOrCity).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.SurrPostcodeAndTownOrCity)).WithMessage(maxLengthErrorCode);
            RuleFor(p => p.SurrCountry).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.SurrCountry)).WithMessage(maxLengthErrorCode);
            RuleFor(p => p.SurrRelation).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.SurrRelation)).WithMessage(maxLengthErrorCode);
            RuleFor(p => p.SurrStreet).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.SurrStreet)).WithMessage(maxLengthErrorCode);
            RuleFor(p => p.SurrProof).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.SurrProof)).WithMessage(maxLengthErrorCode);
            // This field uses FluentValidation's built-in MaximumLength with its own fixed limit
            // of 5000 characters. A 5000-character reason passes and a 5001-character one fails.
            RuleFor(p => p.SurrReasonForSurrender).MaximumLength(5000).When(p => !string.IsNullOrEmpty(p.SurrReasonForSurrender)).WithMessage(maxLengthErrorCode);
        }
        /// <summary>
        /// Runs every rule registered in the constructor against the entity. An empty Errors list
        /// in the result means IsValid is true.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(SgSurrender entity)
        {
            return Validate(entity);
        }
    }
}
