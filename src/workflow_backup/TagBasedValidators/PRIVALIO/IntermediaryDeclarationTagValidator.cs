/*
 * Checks the text, number, email and telephone fields of an IntermediaryDeclaration against length
 * and format rules and reports every broken rule with a fixed message. The constructor registers
 * one rule per field through the inherited RuleFor, and IsSatisfiedby runs them all through the
 * inherited Validate. The fields come in three parallel groups (the intermediary, a first
 * custodian bank and a second custodian bank), and each group gets the same set of checks. The
 * length and format tests themselves live in MigratedFromWorkflow.ValidatorHelpers, so changing a
 * limit or a pattern there changes it for every field here at once.
 */
using FluentValidation;
using Dalsalix.AppSuite.DataDefination.Core.Workflow;
using Dalsalix.Ecap.TagValidator;

namespace TagValidators.TagBasedValidators.PRIVALIO
{
    /// <summary>
    /// Validator for one tag type; the generic argument fixes IntermediaryDeclaration as the only
    /// entity shape these rules accept.
    /// </summary>
    public class IntermediaryDeclarationTagValidator : ITagSpecificValidator<IntermediaryDeclaration>
    {
        /// <summary>
        /// Registers the rules once per instance; each later call to Validate evaluates all of them
        /// in the order written, and a failure in one property's rule does not stop the other
        /// properties from being checked, so a single result can hold many messages.
        /// </summary>
        public IntermediaryDeclarationTagValidator()
        {
            // ApplyConditionTo.CurrentValidator scopes the non-empty condition to this one Must,
            // so a null or empty name is skipped rather than passed to IsTextLengthValid; the same
            // pattern repeats for each free-text field below.
            RuleFor(p => p.IntermediaryCorporateName).Must(MigratedFromWorkflow.ValidatorHelpers.IsTextLengthValid).WithMessage("Maximum character exceeded.").When(p => !string.IsNullOrEmpty(p.IntermediaryCorporateName), ApplyConditionTo.CurrentValidator);
            RuleFor(p => p.IntermediarySurName).Must(MigratedFromWorkflow.ValidatorHelpers.IsTextLengthValid).WithMessage("Maximum character exceeded.").When(p => !string.IsNullOrEmpty(p.IntermediarySurName), ApplyConditionTo.CurrentValidator);
            RuleFor(p => p.IntermediaryFirstName).Must(MigratedFromWorkflow.ValidatorHelpers.IsTextLengthValid).WithMessage("Maximum character exceeded.").When(p => !string.IsNullOrEmpty(p.IntermediaryFirstName), ApplyConditionTo.CurrentValidator);
            RuleFor(p => p.IntermediaryStreetNameAndNumber).Must(MigratedFromWorkflow.ValidatorHelpers.IsTextLengthValid).WithMessage("Maximum character exceeded.").When(p => !string.IsNullOrEmpty(p.IntermediaryStreetNameAndNumber), ApplyConditionTo.CurrentValidator);
            RuleFor(p => p.IntermediaryPostCode).Must(MigratedFromWorkflow.ValidatorHelpers.IsTextLengthValid).WithMessage("Maximum character exceeded.").When(p => !string.IsNullOrEmpty(p.IntermediaryPostCode), ApplyConditionTo.CurrentValidator);
            RuleFor(p => p.IntermediaryOriginOfAcquaintance).Must(MigratedFromWorkflow.ValidatorHelpers.IsTextLengthValid).WithMessage("Maximum character exceeded.").When(p => !string.IsNullOrEmpty(p.IntermediaryOriginOfAcquaintance), ApplyConditionTo.CurrentValidator);
            RuleFor(p => p.IntermediaryFollowingInfo).Must(MigratedFromWorkflow.ValidatorHelpers.IsTextLengthValid).WithMessage("Maximum character exceeded.").When(p => !string.IsNullOrEmpty(p.IntermediaryFollowingInfo), ApplyConditionTo.CurrentValidator);
            // The first custodian bank block mirrors the intermediary block field for field, with
            // the same helper and the same message.
            RuleFor(p => p.FirstIntermediaryCustodianBankCorporateName).Must(MigratedFromWorkflow.ValidatorHelpers.IsTextLengthValid).WithMessage("Maximum character exceeded.").When(p => !string.IsNullOrEmpty(p.FirstIntermediaryCustodianBankCorporateName), ApplyConditionTo.CurrentValidator);
            RuleFor(p => p.FirstIntermediaryCustodianBankSurName).Must(MigratedFromWorkflow.ValidatorHelpers.IsTextLengthValid).WithMessage("Maximum character exceeded.").When(p => !string.IsNullOrEmpty(p.FirstIntermediaryCustodianBankSurName), ApplyConditionTo.CurrentValidator);
            RuleFor(p => p.FirstIntermediaryCustodianBankFirstName).Must(MigratedFromWorkflow.ValidatorHelpers.IsTextLengthValid).WithMessage("Maximum character exceeded.").When(p => !string.IsNullOrEmpty(p.FirstIntermediaryCustodianBankFirstName), ApplyConditionTo.CurrentValidator);
            RuleFor(p => p.FirstIntermediaryCustodianBankStreetNameAndNumber).Must(MigratedFromWorkflow.ValidatorHelpers.IsTextLengthValid).WithMessage("Maximum character exceeded.").When(p => !string.IsNullOrEmpty(p.FirstIntermediaryCustodianBankStreetNameAndNumber), ApplyConditionTo.CurrentValidator);
            RuleFor(p => p.FirstIntermediaryCustodianBankPostCode).Must(MigratedFromWorkflow.ValidatorHelpers.IsTextLengthValid).WithMessage("Maximum character exceeded.").When(p => !string.IsNullOrEmpty(p.FirstIntermediaryCustodianBankPostCode), ApplyConditionTo.CurrentValidator);
            RuleFor(p => p.FirstIntermediaryCustodianBankOriginOfAcquaintance).Must(MigratedFromWorkflow.ValidatorHelpers.IsTextLengthValid).WithMessage("Maximum character exceeded.").When(p => !string.IsNullOrEmpty(p.FirstIntermediaryCustodianBankOriginOfAcquaintance), ApplyConditionTo.CurrentValidator);
            RuleFor(p => p.FirstIntermediaryCustodianBankFollowingInfo).Must(MigratedFromWorkflow.ValidatorHelpers.IsTextLengthValid).WithMessage("Maximum character exceeded.").When(p => !string.IsNullOrEmpty(p.FirstIntermediaryCustodianBankFollowingInfo), ApplyConditionTo.CurrentValidator);
            // The second custodian bank block is the same again; a field added to one group needs
            // a matching line in the other two to keep them aligned.
            RuleFor(p => p.SecondIntermediaryCustodianBankCorporateName).Must(MigratedFromWorkflow.ValidatorHelpers.IsTextLengthValid).WithMessage("Maximum character exceeded.").When(p => !string.IsNullOrEmpty(p.SecondIntermediaryCustodianBankCorporateName), ApplyConditionTo.CurrentValidator);
            RuleFor(p => p.SecondIntermediaryCustodianBankSurName).Must(MigratedFromWorkflow.ValidatorHelpers.IsTextLengthValid).WithMessage("Maximum character exceeded.").When(p => !string.IsNullOrEmpty(p.SecondIntermediaryCustodianBankSurName), ApplyConditionTo.CurrentValidator);
            RuleFor(p => p.SecondIntermediaryCustodianBankFirstName).Must(MigratedFromWorkflow.ValidatorHelpers.IsTextLengthValid).WithMessage("Maximum character exceeded.").When(p => !string.IsNullOrEmpty(p.SecondIntermediaryCustodianBankFirstName), ApplyConditionTo.CurrentValidator);
            RuleFor(p => p.SecondIntermediaryCustodianBankStreetNameAndNumber).Must(MigratedFromWorkflow.ValidatorHelpers.IsTextLengthValid).WithMessage("Maximum character exceeded.").When(p => !string.IsNullOrEmpty(p.SecondIntermediaryCustodianBankStreetNameAndNumber), ApplyConditionTo.CurrentValidator);
            RuleFor(p => p.SecondIntermediaryCustodianBankPostCode).Must(MigratedFromWorkflow.ValidatorHelpers.IsTextLengthValid).WithMessage("Maximum character exceeded.").When(p => !string.IsNullOrEmpty(p.SecondIntermediaryCustodianBankPostCode), ApplyConditionTo.CurrentValidator);
            RuleFor(p => p.SecondIntermediaryCustodianBankOriginOfAcquaintance).Must(MigratedFromWorkflow.ValidatorHelpers.IsTextLengthValid).WithMessage("Maximum character exceeded.").When(p => !string.IsNullOrEmpty(p.SecondIntermediaryCustodianBankOriginOfAcquaintance), ApplyConditionTo.CurrentValidator);
            RuleFor(p => p.SecondIntermediaryCustodianBankFollowingInfo).Must(MigratedFromWorkflow.ValidatorHelpers.IsTextLengthValid).WithMessage("Maximum character exceeded.").When(p => !string.IsNullOrEmpty(p.SecondIntermediaryCustodianBankFollowingInfo), ApplyConditionTo.CurrentValidator);
            // These three number fields have no When condition, so IsLengthValid is called for
            // every value, including null and empty; whatever the helper does with those values
            // decides the outcome here.
            RuleFor(p => p.IntermediaryNumber).Must(MigratedFromWorkflow.ValidatorHelpers.IsLengthValid).WithMessage("Maximum character exceeded.");
            RuleFor(p => p.FirstIntermediaryCustodianBankManagerNumber).Must(MigratedFromWorkflow.ValidatorHelpers.IsLengthValid).WithMessage("Maximum character exceeded.");
            RuleFor(p => p.SecondIntermediaryCustodianBankManagerNumber).Must(MigratedFromWorkflow.ValidatorHelpers.IsLengthValid).WithMessage("Maximum character exceeded.");
            // StopOnFirstFailure makes the chain stop after the first failing Must, so a malformed
            // address reports only "Invalid email address." and never the length message. The When
            // clause sits after the format check and uses the default scope, so it guards only the
            // validators before it; the length check that follows runs on every value, null and
            // empty included. For example, "abc" fails IsValidEmail and yields one message, while
            // an empty string skips the format test but still reaches IsTextLengthValid.
            RuleFor(p => p.IntermediaryEmail).Cascade(CascadeMode.StopOnFirstFailure).Must(MigratedFromWorkflow.ValidatorHelpers.IsValidEmail).WithMessage("Invalid email address.").When(p => p.IntermediaryEmail != null && p.IntermediaryEmail != "").Must(MigratedFromWorkflow.ValidatorHelpers.IsTextLengthValid).WithMessage("Maximum character exceeded.");
            // Same chain as the intermediary email, applied to the first custodian bank's address.
            RuleFor(p => p.FirstIntermediaryCustodianBankEmail).Cascade(CascadeMode.StopOnFirstFailure).Must(MigratedFromWorkflow.ValidatorHelpers.IsValidEmail).WithMessage("Invalid email address.").When(p => p.FirstIntermediaryCustodianBankEmail != null && p.FirstIntermediaryCustodianBankEmail != "").Must(MigratedFromWorkflow.ValidatorHelpers.IsTextLengthValid).WithMessage("Maximum character exceeded.");
            // Same chain again for the second custodian bank's address.
            RuleFor(p => p.SecondIntermediaryCustodianBankEmail).Cascade(CascadeMode.StopOnFirstFailure).Must(MigratedFromWorkflow.ValidatorHelpers.IsValidEmail).WithMessage("Invalid email address.").When(p => p.SecondIntermediaryCustodianBankEmail != null && p.SecondIntermediaryCustodianBankEmail != "").Must(MigratedFromWorkflow.ValidatorHelpers.IsTextLengthValid).WithMessage("Maximum character exceeded.");
            // Telephone numbers use IsValidTelephoneNumber for format and IsLengthValid, the
            // helper used for the number fields, rather than the free-text one, so their limit
            // follows that helper and the message speaks of digits. The cascade and When placement
            // work as in the email rules: a bad format hides the length message, and the length
            // check still sees null or empty values.
            RuleFor(p => p.IntermediaryTelephone).Cascade(CascadeMode.StopOnFirstFailure).Must(MigratedFromWorkflow.ValidatorHelpers.IsValidTelephoneNumber).WithMessage("Invalid Phone Number.").When(p => p.IntermediaryTelephone != null && p.IntermediaryTelephone != "").Must(MigratedFromWorkflow.ValidatorHelpers.IsLengthValid).WithMessage("Maximum digit exceeded.");
            // Same format-then-length chain for the first custodian bank's telephone.
            RuleFor(p => p.FirstIntermediaryCustodianBankTelephone).Cascade(CascadeMode.StopOnFirstFailure).Must(MigratedFromWorkflow.ValidatorHelpers.IsValidTelephoneNumber).WithMessage("Invalid Phone Number.").When(p => p.FirstIntermediaryCustodianBankTelephone != null && p.FirstIntermediaryCustodianBankTelephone != "").Must(MigratedFromWorkflow.ValidatorHelpers.IsLengthValid).WithMessage("Maximum digit exceeded.");
            // Same chain for the second custodian bank's telephone.
            RuleFor(p => p.SecondIntermediaryCustodianBankTelephone).Cascade(CascadeMode.StopOnFirstFailure).Must(MigratedFromWorkflow.ValidatorHelpers.IsValidTelephoneNumber).WithMessage("Invalid Phone Number.").When(p => p.SecondIntermediaryCustodianBankTelephone != null && p.SecondIntermediaryCustodianBankTelephone != "").Must(MigratedFromWorkflow.ValidatorHelpers.IsLengthValid).WithMessage("Maximum digit exceeded.");
        }

        /// <summary>
        /// Overrides the entry point that callers use, and hands back the full ValidationResult
        /// instead of a boolean. Callers read IsValid and the error list from it, and a broken rule
        /// comes back as an entry in that list, not as an exception.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(IntermediaryDeclaration entity)
        {
            // Runs every rule registered in the constructor against the entity and collects each
            // failure, together with its property name and message, into the returned result.
            return Validate(entity);
        }
    }
}
