/*
 * Checks an AdditionalContribution entity by running a length check on each of its 51 string
 * fields and returning the FluentValidation result. The constructor registers every rule up front.
 * Each rule skips a field that is null or empty and otherwise passes its value to
 * ValidatorHelpers.IsTextLengthValid. IsSatisfiedby is the single entry point, and it hands the
 * entity to the Validate method inherited from the base validator. The only failure any rule can
 * report is the shared "Maximum character limit exceeded." message, so callers can tell fields
 * apart only by the property name on each error.
 */
using FluentValidation;
using Dalsalix.Ecap.Entities.Workflow;
using Dalsalix.Ecap.GraphQL.TagValidator;

namespace TagValidators
{
    /// <summary>
    /// RuleFor and Validate are not defined here, so they come from the base type behind
    /// ITagSpecificValidator; this class adds only the AdditionalContribution rules and the
    /// IsSatisfiedby override.
    /// </summary>
    public class AdditionalContributionTagValidator : ITagSpecificValidator<AdditionalContribution>
    {
        /// <summary>
        /// Rules are registered once per instance in the constructor, so a new instance validates
        /// with all 51 rules and needs no further setup before IsSatisfiedby is called.
        /// </summary>
        public AdditionalContributionTagValidator()
        { string errorMessages = "Maximum character limit exceeded.";
            // Each line follows the same pattern: When guards only the Must before it, so for a
            // null or empty value no check runs and no error is added. For any other value, the
            // value goes to IsTextLengthValid, and false adds one failure for this property with
            // the shared message. IsTextLengthValid therefore never receives null or an empty
            // string from these rules.
            RuleFor(p => p.AccountAccoumtHolderBank).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.AccountAccoumtHolderBank)).WithMessage(errorMessages);
            RuleFor(p => p.AccountAccoumtHolderName).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.AccountAccoumtHolderName)).WithMessage(errorMessages);
            RuleFor(p => p.AccountAccoumtHolderNumber).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.AccountAccoumtHolderNumber)).WithMessage(errorMessages);
            RuleFor(p => p.AccountSgPolicyHolderConfirms).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.AccountSgPolicyHolderConfirms)).WithMessage(errorMessages);
            // The amount is a string here, and this rule checks only its length, so a non-numeric
            // amount of allowed length passes this validator.
            RuleFor(p => p.ContributiionAmount).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.ContributiionAmount)).WithMessage(errorMessages);
            RuleFor(p => p.ContributiionGetCurrency).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.ContributiionGetCurrency)).WithMessage(errorMessages);
            // Cash and asset transfer fields get separate rules, so a length failure in one does
            // not hide or affect a failure in the other.
            RuleFor(p => p.ContributiionTransferOfCash).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.ContributiionTransferOfCash)).WithMessage(errorMessages);
            RuleFor(p => p.ContributiionTransferOfAsset).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.ContributiionTransferOfAsset)).WithMessage(errorMessages);
            RuleFor(p => p.ContributiionPolicyHolderConfirms).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.ContributiionPolicyHolderConfirms)).WithMessage(errorMessages);
            RuleFor(p => p.ContributiionPolicyHolderConfirms2).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.ContributiionPolicyHolderConfirms2)).WithMessage(errorMessages);
            // Free-text textarea fields go through the same IsTextLengthValid call as short fields
            // like names and numbers, so they share one length rule rather than a larger one.
            RuleFor(p => p.ContributiionTextareaAdditionalContribution).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.ContributiionTextareaAdditionalContribution)).WithMessage(errorMessages);
            // Declaration fields repeat the bank, name, number and confirmation fields of the
            // Account group under their own property names, and each is checked on its own.
            RuleFor(p => p.DeclarationPolicyHolderDeclarationSignatureConfirms).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.DeclarationPolicyHolderDeclarationSignatureConfirms)).WithMessage(errorMessages);
            RuleFor(p => p.DeclarationAccoumtHolderBank).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.DeclarationAccoumtHolderBank)).WithMessage(errorMessages);
            RuleFor(p => p.DeclarationAccoumtHolderName).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.DeclarationAccoumtHolderName)).WithMessage(errorMessages);
            RuleFor(p => p.DeclarationAccoumtHolderNumber).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.DeclarationAccoumtHolderNumber)).WithMessage(errorMessages);
            RuleFor(p => p.DeclarationSgPolicyHolderConfirms).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.DeclarationSgPolicyHolderConfirms)).WithMessage(errorMessages);
            // The "Two" fields are separate properties with their own rules, so a second set of
            // bank details can fail even when the first set passes.
            RuleFor(p => p.DeclarationAccoumtHolderBankTwo).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.DeclarationAccoumtHolderBankTwo)).WithMessage(errorMessages);
            RuleFor(p => p.DeclarationAccoumtHolderNameTwo).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.DeclarationAccoumtHolderNameTwo)).WithMessage(errorMessages);
            RuleFor(p => p.DeclarationAccoumtHolderNumberTwo).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.DeclarationAccoumtHolderNumberTwo)).WithMessage(errorMessages);
            RuleFor(p => p.DeclarationSgPolicyHolderConfirmsTwo).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.DeclarationSgPolicyHolderConfirmsTwo)).WithMessage(errorMessages);
            // For each due diligence pair, the numbered field is a separate property with its own
            // rule. An empty first field does not skip the check on the second.
            RuleFor(p => p.DuePolicyHolderDueDiligencePoliticallyExposed).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.DuePolicyHolderDueDiligencePoliticallyExposed)).WithMessage(errorMessages);
            RuleFor(p => p.DueTextareaDueDiligenceComments).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.DueTextareaDueDiligenceComments)).WithMessage(errorMessages);
            RuleFor(p => p.DuePolicyHolderDueDiligencePoliticallyExposed2).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.DuePolicyHolderDueDiligencePoliticallyExposed2)).WithMessage(errorMessages);
            RuleFor(p => p.DueTextareaDueDiligenceCommentsIfAny).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.DueTextareaDueDiligenceCommentsIfAny)).WithMessage(errorMessages);
            // The policy number is checked only for length here; a missing policy number is
            // treated like any other empty field and passes.
            RuleFor(p => p.IdentificationPolicyNumber).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.IdentificationPolicyNumber)).WithMessage(errorMessages);
            // First and second identification groups share one layout; when adding a field to one
            // group, add a matching rule to the other if the entity carries both.
            RuleFor(p => p.IdentificationFirstInsuredPersonGender).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.IdentificationFirstInsuredPersonGender)).WithMessage(errorMessages);
            RuleFor(p => p.IdentificationFirstPolicyHolderFullName).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.IdentificationFirstPolicyHolderFullName)).WithMessage(errorMessages);
            RuleFor(p => p.IdentificationFirstPolicyHolderFirstName).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.IdentificationFirstPolicyHolderFirstName)).WithMessage(errorMessages);
            RuleFor(p => p.IdentificationFirstPolicyHolderUniqueIdentityNumber).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.IdentificationFirstPolicyHolderUniqueIdentityNumber)).WithMessage(errorMessages);
            RuleFor(p => p.IdentificationFirstGetCountry).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.IdentificationFirstGetCountry)).WithMessage(errorMessages);
            RuleFor(p => p.IdentificationFirstPolicyHolderPostcodeTown).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.IdentificationFirstPolicyHolderPostcodeTown)).WithMessage(errorMessages);
            RuleFor(p => p.IdentificationSecondInsuredPersonGender).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.IdentificationSecondInsuredPersonGender)).WithMessage(errorMessages);
            RuleFor(p => p.IdentificationSecondPolicyHolderFullName).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.IdentificationSecondPolicyHolderFullName)).WithMessage(errorMessages);
            RuleFor(p => p.IdentificationSecondPolicyHolderFirstName).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.IdentificationSecondPolicyHolderFirstName)).WithMessage(errorMessages);
            RuleFor(p => p.IdentificationSecondPolicyHolderUniqueIdentityNumber).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.IdentificationSecondPolicyHolderUniqueIdentityNumber)).WithMessage(errorMessages);
            RuleFor(p => p.IdentificationSecondGetCountry).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.IdentificationSecondGetCountry)).WithMessage(errorMessages);
            RuleFor(p => p.IdentificationSecondPolicyHolderPostcodeTown).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.IdentificationSecondPolicyHolderPostcodeTown)).WithMessage(errorMessages);
            // Both intermediary groups (entity, register number, number, agent name, agent code)
            // are checked on their own, so an error names the exact property, for example
            // ReportSecondIntermediaryAgentCode.
            RuleFor(p => p.ReportFirstIntermediaryEntity).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.ReportFirstIntermediaryEntity)).WithMessage(errorMessages);
            RuleFor(p => p.ReportFirstIntermediaryRegisterNumber).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.ReportFirstIntermediaryRegisterNumber)).WithMessage(errorMessages);
            RuleFor(p => p.ReportFirstIntermediaryNumber).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.ReportFirstIntermediaryNumber)).WithMessage(errorMessages);
            RuleFor(p => p.ReportFirstIntermediaryAgentName).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.ReportFirstIntermediaryAgentName)).WithMessage(errorMessages);
            RuleFor(p => p.ReportFirstIntermediaryAgentCode).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.ReportFirstIntermediaryAgentCode)).WithMessage(errorMessages);
            RuleFor(p => p.ReportSecondIntermediaryEntity).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.ReportSecondIntermediaryEntity)).WithMessage(errorMessages);
            RuleFor(p => p.ReportSecondIntermediaryRegisterNumber).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.ReportSecondIntermediaryRegisterNumber)).WithMessage(errorMessages);
            RuleFor(p => p.ReportSecondIntermediaryNumber).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.ReportSecondIntermediaryNumber)).WithMessage(errorMessages);
            RuleFor(p => p.ReportSecondIntermediaryAgentName).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.ReportSecondIntermediaryAgentName)).WithMessage(errorMessages);
            RuleFor(p => p.ReportSecondIntermediaryAgentCode).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.ReportSecondIntermediaryAgentCode)).WithMessage(errorMessages);
            // The last four Report fields keep the casing of the entity's property names; the
            // lambda must name the property exactly as the entity declares it.
            RuleFor(p => p.ReportbasedOnYourKnowledge).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.ReportbasedOnYourKnowledge)).WithMessage(errorMessages);
            RuleFor(p => p.ReportDidOptain).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.ReportDidOptain)).WithMessage(errorMessages);
            RuleFor(p => p.ReportprovideDetails).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.ReportprovideDetails)).WithMessage(errorMessages);
            RuleFor(p => p.ReportadditionalInformation).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.ReportadditionalInformation)).WithMessage(errorMessages);
        }
        /// <summary>
        /// Overrides the base entry point so callers checking an AdditionalContribution get this
        /// class's rules; it adds no checks of its own beyond those in the constructor.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(AdditionalContribution entity)
        {
            // The result's Errors holds one entry for each failing rule, and IsValid is true only
            // when none failed; an entity whose fields are all null or empty yields no errors.
            return Validate(entity);
        }
    }
}
