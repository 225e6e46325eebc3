/*
 * Checks the text fields of a surrender record for length before it goes further. The constructor
 * registers one rule per field: fourteen fields go through a shared helper check, and the
 * reason-for-surrender field gets a fixed 5000-character limit. Every rule is skipped when its
 * field is null or empty, and every failure reports the same message. Callers run the rules
 * through IsSatisfiedby, which returns the FluentValidation result.
 */
using FluentValidation;
using Selise.AppSuite.DataDefination.Core.Workflow;
using Selise.Ecap.Entity.Models;
using Selise.Ecap.TagValidator;

namespace TagValidators.TagBasedValidators.PRIVALIO
{
	public class SgSurrenderSurrenderTagValidator : ITagSpecificValidator<SgSurrender>
    {
        public SgSurrenderSurrenderTagValidator()
        {
            // One message is shared by every rule, so a failing result names the offending
            // property but gives no per-field wording or limit.
            var message = "Maximum character exceeded.";
            // The When guard comes first in effect: a null or empty value skips the helper
            // entirely, so the helper is only called with non-empty text and an absent field never
            // counts as an error.
            RuleFor(p => p.SurrSurrenderType)
				                .Must(MigratedFromWorkflow.ValidatorHelpers.IsTextLengthValid).When(p => (!string.IsNullOrEmpty(p.SurrSurrenderType)))
				                .WithMessage(message);
            RuleFor(p => p.SurrPartialSurrenderAmount)
				                .Must(MigratedFromWorkflow.ValidatorHelpers.IsTextLengthValid).When(p => (!string.IsNullOrEmpty(p.SurrPartialSurrenderAmount)))
				                .WithMessage(message);
            RuleFor(p => p.SurrPartialSurrenderCurrency)
				                .Must(MigratedFromWorkflow.ValidatorHelpers.IsTextLengthValid).When(p => (!string.IsNullOrEmpty(p.SurrPartialSurrenderCurrency)))
				                .WithMessage(message);
            RuleFor(p => p.SurrBankAccountHolders)
				                .Must(MigratedFromWorkflow.ValidatorHelpers.IsTextLengthValid).When(p => (!string.IsNullOrEmpty(p.SurrBankAccountHolders)))
				                .WithMessage(message);
            RuleFor(p => p.SurrIBANAccountNumber)
				                .Must(MigratedFromWorkflow.ValidatorHelpers.IsTextLengthValid).When(p => (!string.IsNullOrEmpty(p.SurrIBANAccountNumber)))
				                .WithMessage(message);
            RuleFor(p => p.SurrSurrenderCurrency)
				                .Must(MigratedFromWorkflow.ValidatorHelpers.IsTextLengthValid).When(p => (!string.IsNullOrEmpty(p.SurrSurrenderCurrency)))
				                .WithMessage(message);
            RuleFor(p => p.SurrFinancialInstitutionName)
				                .Must(MigratedFromWorkflow.ValidatorHelpers.IsTextLengthValid).When(p => (!string.IsNullOrEmpty(p.SurrFinancialInstitutionName)))
				                .WithMessage(message);
            RuleFor(p => p.SurrFinancialInstitutionBICCode)
				                .Must(MigratedFromWorkflow.ValidatorHelpers.IsTextLengthValid).When(p => (!string.IsNullOrEmpty(p.SurrFinancialInstitutionBICCode)))
				                .WithMessage(message);
            RuleFor(p => p.SurrFinancialInstitutionStreetNameAndNumber)
				                .Must(MigratedFromWorkflow.ValidatorHelpers.IsTextLengthValid).When(p => (!string.IsNullOrEmpty(p.SurrFinancialInstitutionStreetNameAndNumber)))
				                .WithMessage(message);
            RuleFor(p => p.SurrPostcodeAndTownOrCity)
				                .Must(MigratedFromWorkflow.ValidatorHelpers.IsTextLengthValid).When(p => (!string.IsNullOrEmpty(p.SurrPostcodeAndTownOrCity)))
				                .WithMessage(message);
            RuleFor(p => p.SurrCountry)
				                .Must(MigratedFromWorkflow.ValidatorHelpers.IsTextLengthValid).When(p => (!string.IsNullOrEmpty(p.SurrCountry)))
				                .WithMessage(message);
            RuleFor(p => p.SurrRelation)
				                .Must(MigratedFromWorkflow.ValidatorHelpers.IsTextLengthValid).When(p => (!string.IsNullOrEmpty(p.SurrRelation)))
				                .WithMessage(message);
            RuleFor(p => p.SurrStreet)
				                .Must(MigratedFromWorkflow.ValidatorHelpers.IsTextLengthValid).When(p => (!string.IsNullOrEmpty(p.SurrStreet)))
				                .WithMessage(message);
            RuleFor(p => p.SurrProof)
				                .Must(MigratedFromWorkflow.ValidatorHelpers.IsTextLengthValid).When(p => (!string.IsNullOrEmpty(p.SurrProof)))
				                .WithMessage(message);
            // Unlike the other fields, this one uses a fixed bound instead of the helper. A
            // 5000-character reason passes, 5001 characters fails with the shared message, and
            // null or empty is skipped.
            RuleFor(p => p.SurrReasonForSurrender)
				                .MaximumLength(5000).When(p => (!string.IsNullOrEmpty(p.SurrReasonForSurrender)))
				                .WithMessage(message);
        }
        
        /// <summary>
        /// Delegates to the base Validate, which evaluates each registered rule against the entity
        /// and collects one error per failing property. An empty error list means the record is
        /// acceptable.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(SgSurrender entity)
        {
            return base.Validate(entity);
        }
    }
}
