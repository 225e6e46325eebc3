/*
 * Defines length-only validation for an AdditionalContribution record built on FluentValidation.
 * The constructor registers one independent rule per string property. Each rule passes a filled-in
 * value to ValidatorHelpers.IsTextLengthValid and skips null or empty values. IsSatisfiedby is the
 * entry point callers use: it runs every registered rule against the entity and returns the
 * collected failures. No rule checks format, required fields or relationships between fields, so a
 * record with every property empty passes.
 */
using FluentValidation;
using Selise.AppSuite.DataDefination.Core.Workflow;
using Selise.Ecap.TagValidator;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators.TagBasedValidators.PRIVALIO
{
    /// <summary>
    /// RuleFor and Validate are called without a qualifier, so the base type supplies the
    /// FluentValidation rule-building API for AdditionalContribution.
    /// </summary>
    public class AdditionalContributionTagValidator : ITagSpecificValidator<AdditionalContribution>
    {
        /// <summary>
        /// Rules are registered per instance at construction, so each new validator rebuilds the
        /// same rule set before IsSatisfiedby can be used.
        /// </summary>
        public AdditionalContributionTagValidator()
        {
            // Every rule below shares this one message, so a failure is told apart only by the
            // property name FluentValidation attaches to the error, not by its text.
            string maximumExceed = "Maximum character limit exceeded.";

            // Pattern for every rule in this constructor: the When condition follows Must, so
            // FluentValidation evaluates the predicate only when the condition is true. For
            // example, null or "" produces no error, while a non-empty value is handed to
            // IsTextLengthValid and a false result yields one error with maximumExceed.
            RuleFor(p => p.AccountAccoumtHolderBank).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.AccountAccoumtHolderBank)).WithMessage(maximumExceed);

            RuleFor(p => p.AccountAccoumtHolderName).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.AccountAccoumtHolderName)).WithMessage(maximumExceed);

            RuleFor(p => p.AccountAccoumtHolderNumber).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.AccountAccoumtHolderNumber)).WithMessage(maximumExceed);

            // A value of only spaces is not empty by string.IsNullOrEmpty, so it is still passed
            // to the length check rather than skipped.
            RuleFor(p => p.AccountSgPolicyHolderConfirms).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.AccountSgPolicyHolderConfirms)).WithMessage(maximumExceed);

            // This amount is validated as text only, so a non-numeric value passes as long as
            // IsTextLengthValid accepts its length.
            RuleFor(p => p.ContributiionAmount).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.ContributiionAmount)).WithMessage(maximumExceed);

            RuleFor(p => p.ContributiionGetCurrency).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.ContributiionGetCurrency))
                .WithMessage(maximumExceed);

            RuleFor(p => p.ContributiionTransferOfCash).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.ContributiionTransferOfCash)).WithMessage(maximumExceed);

            RuleFor(p => p.ContributiionTransferOfAsset).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.ContributiionTransferOfAsset)).WithMessage(maximumExceed);

            RuleFor(p => p.ContributiionPolicyHolderConfirms).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.ContributiionPolicyHolderConfirms))
                .WithMessage(maximumExceed);

            RuleFor(p => p.ContributiionPolicyHolderConfirms2).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.ContributiionPolicyHolderConfirms2)).WithMessage(maximumExceed);

            RuleFor(p => p.ContributiionTextareaAdditionalContribution).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.ContributiionTextareaAdditionalContribution)).WithMessage(maximumExceed);

            // The declaration group repeats the account-holder fields checked above under separate
            // properties, and each property gets its own rule, so one entity can report the same
            // message for both copies.
            RuleFor(p => p.DeclarationPolicyHolderDeclarationSignatureConfirms).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.DeclarationPolicyHolderDeclarationSignatureConfirms)).WithMessage(maximumExceed);

            RuleFor(p => p.DeclarationAccoumtHolderBank).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.DeclarationAccoumtHolderBank))
                .WithMessage(maximumExceed);

            RuleFor(p => p.DeclarationAccoumtHolderName).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.DeclarationAccoumtHolderName))
                .WithMessage(maximumExceed);

            RuleFor(p => p.DeclarationAccoumtHolderNumber).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.DeclarationAccoumtHolderNumber))
                .WithMessage(maximumExceed);

            RuleFor(p => p.DeclarationSgPolicyHolderConfirms).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.DeclarationSgPolicyHolderConfirms)).WithMessage(maximumExceed);

            // The "Two" properties are independent of their first-set counterparts: filling one
            // and leaving the other empty triggers no error, because no rule compares them.
            RuleFor(p => p.DeclarationAccoumtHolderBankTwo).Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.DeclarationAccoumtHolderBankTwo)).WithMessage(maximumExceed);

            RuleFor(p => p.DeclarationAccoumtHolderNameTwo).Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.DeclarationAccoumtHolderNameTwo)).WithMessage(maximumExceed);

            RuleFor(p => p.DeclarationAccoumtHolderNumberTwo).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.DeclarationAccoumtHolderNumberTwo))
                .WithMessage(maximumExceed);

            RuleFor(p => p.DeclarationSgPolicyHolderConfirmsTwo).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.DeclarationSgPolicyHolderConfirmsTwo)).WithMessage(maximumExceed);

            // The due-diligence properties, including the two free-text comment fields, go through
            // the same IsTextLengthValid predicate as short fields like names and codes, so any
            // length difference between them would have to come from that helper.
            RuleFor(p => p.DuePolicyHolderDueDiligencePoliticallyExposed).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.DuePolicyHolderDueDiligencePoliticallyExposed)).WithMessage(maximumExceed);

            // The condition is on its own line here but works exactly as in the single-line rules:
            // an empty comment skips the check.
            RuleFor(p => p.DueTextareaDueDiligenceComments).Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.DueTextareaDueDiligenceComments))
                .WithMessage(maximumExceed);

            RuleFor(p => p.DuePolicyHolderDueDiligencePoliticallyExposed2).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.DuePolicyHolderDueDiligencePoliticallyExposed2)).WithMessage(maximumExceed);

            RuleFor(p => p.DueTextareaDueDiligenceCommentsIfAny).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.DueTextareaDueDiligenceCommentsIfAny))
                .WithMessage(maximumExceed);

            // Identification fields for the first and second person are each validated on their
            // own, so a missing second person simply means every second-person rule is skipped.
            RuleFor(p => p.IdentificationPolicyNumber).Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.IdentificationPolicyNumber))
                .WithMessage(maximumExceed);

            RuleFor(p => p.IdentificationFirstInsuredPersonGender).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.IdentificationFirstInsuredPersonGender))
                .WithMessage(maximumExceed);

            RuleFor(p => p.IdentificationFirstPolicyHolderFullName).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.IdentificationFirstPolicyHolderFullName)).WithMessage(maximumExceed);

            RuleFor(p => p.IdentificationFirstPolicyHolderFirstName).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.IdentificationFirstPolicyHolderFirstName)).WithMessage(maximumExceed);

            // An identity number is checked only for length; its content and format are not
            // examined here.
            RuleFor(p => p.IdentificationFirstPolicyHolderUniqueIdentityNumber).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.IdentificationFirstPolicyHolderUniqueIdentityNumber)).WithMessage(maximumExceed);

            RuleFor(p => p.IdentificationFirstGetCountry).Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.IdentificationFirstGetCountry))
                .WithMessage(maximumExceed);

            RuleFor(p => p.IdentificationFirstPolicyHolderPostcodeTown).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.IdentificationFirstPolicyHolderPostcodeTown)).WithMessage(maximumExceed);

            RuleFor(p => p.IdentificationSecondInsuredPersonGender).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.IdentificationSecondInsuredPersonGender))
                .WithMessage(maximumExceed);

            RuleFor(p => p.IdentificationSecondPolicyHolderFullName).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.IdentificationSecondPolicyHolderFullName)).WithMessage(maximumExceed);

            RuleFor(p => p.IdentificationSecondPolicyHolderFirstName).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.IdentificationSecondPolicyHolderFirstName)).WithMessage(maximumExceed);

            RuleFor(p => p.IdentificationSecondPolicyHolderUniqueIdentityNumber).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.IdentificationSecondPolicyHolderUniqueIdentityNumber)).WithMessage(maximumExceed);

            RuleFor(p => p.IdentificationSecondGetCountry).Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.IdentificationSecondGetCountry))
                .WithMessage(maximumExceed);

            RuleFor(p => p.IdentificationSecondPolicyHolderPostcodeTown).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.IdentificationSecondPolicyHolderPostcodeTown)).WithMessage(maximumExceed);

            // The intermediary report block follows the same first and second pattern, and every
            // rule is evaluated, so several long values produce several errors in one result
            // rather than stopping at the first.
            RuleFor(p => p.ReportFirstIntermediaryEntity).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.ReportFirstIntermediaryEntity))
                .WithMessage(maximumExceed);

            RuleFor(p => p.ReportFirstIntermediaryRegisterNumber).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.ReportFirstIntermediaryRegisterNumber))
                .WithMessage(maximumExceed);

            RuleFor(p => p.ReportFirstIntermediaryNumber).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.ReportFirstIntermediaryNumber))
                .WithMessage(maximumExceed);

            RuleFor(p => p.ReportFirstIntermediaryAgentName).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.ReportFirstIntermediaryAgentName))
                .WithMessage(maximumExceed);

            RuleFor(p => p.ReportFirstIntermediaryAgentCode).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.ReportFirstIntermediaryAgentCode))
                .WithMessage(maximumExceed);

            // Rules run in registration order, which is the order their errors appear in the
            // returned result, so reordering these lines changes error order for callers that
            // display the list.
            RuleFor(p => p.ReportSecondIntermediaryEntity).Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.ReportSecondIntermediaryEntity))
                .WithMessage(maximumExceed);

            RuleFor(p => p.ReportSecondIntermediaryRegisterNumber).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.ReportSecondIntermediaryRegisterNumber))
                .WithMessage(maximumExceed);

            RuleFor(p => p.ReportSecondIntermediaryNumber).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.ReportSecondIntermediaryNumber))
                .WithMessage(maximumExceed);

            RuleFor(p => p.ReportSecondIntermediaryAgentName).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.ReportSecondIntermediaryAgentName))
                .WithMessage(maximumExceed);

            RuleFor(p => p.ReportSecondIntermediaryAgentCode).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.ReportSecondIntermediaryAgentCode))
                .WithMessage(maximumExceed);

            // These report properties are validated by length only, like all others, even where
            // the property holds a free-text answer.
            RuleFor(p => p.ReportbasedOnYourKnowledge).Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.ReportbasedOnYourKnowledge))
                .WithMessage(maximumExceed);

            RuleFor(p => p.ReportDidOptain).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.ReportDidOptain))
                .WithMessage(maximumExceed);

            RuleFor(p => p.ReportprovideDetails).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.ReportprovideDetails))
                .WithMessage(maximumExceed);

            // This is the last registered rule; a new property added to AdditionalContribution is
            // not validated until a matching RuleFor is added in this constructor.
            RuleFor(p => p.ReportadditionalInformation).Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.ReportadditionalInformation)).WithMessage(maximumExceed);
        }

        /// <summary>
        /// Overrides the base entry point so callers receive the standard FluentValidation result:
        /// IsValid is true when no rule produced an error, and Errors lists each failing property
        /// with maximumExceed.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(AdditionalContribution entity)
        {
            // Delegates to FluentValidation's synchronous Validate, which runs all rules
            // registered in the constructor against this entity.
            return Validate(entity);
        }
    }
}
