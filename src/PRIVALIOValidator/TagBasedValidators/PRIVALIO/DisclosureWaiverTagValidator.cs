/*
 * Checks the text fields of a DisclosureWaiver with FluentValidation-style rules. The constructor
 * registers one length rule per field, and IsSatisfiedby runs them all through Validate and
 * returns the combined result. Each of the nine rules applies ValidatorHelpers.IsTextLengthValid
 * to its field only when the field holds text, and every failure carries the same message.
 */
using FluentValidation;
using Selise.AppSuite.DataDefination.Core.Workflow;
using Selise.Ecap.Entity;
using Selise.Ecap.TagValidator;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators.TagBasedValidators.PRIVALIO
{
    public class DisclosureWaiverTagValidator : ITagSpecificValidator<DisclosureWaiver>
    {
        public DisclosureWaiverTagValidator()
        {
            // All nine rules share this text, so a caller can tell which field failed only from
            // the property name attached to each error, not from the message.
            var maximumCharacterLimitExceeded = "Maximum character limit exceeded.";

            // The When guard lets null and empty values pass without calling IsTextLengthValid.
            // For example, a PolicyNumber of "" gives no error, while any non-empty value goes
            // through the length check.
            RuleFor(p => p.PolicyNumber).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.PolicyNumber)).WithMessage(maximumCharacterLimitExceeded);
            RuleFor(p => p.FirstPolicyholderFullname).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.FirstPolicyholderFullname)).WithMessage(maximumCharacterLimitExceeded);
            RuleFor(p => p.FirstPolicyholderUniqueNumber).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.FirstPolicyholderUniqueNumber)).WithMessage(maximumCharacterLimitExceeded);
            RuleFor(p => p.SecondPolicyholderFullname).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.SecondPolicyholderFullname)).WithMessage(maximumCharacterLimitExceeded);
            RuleFor(p => p.SecondPolicyholderUniqueNumber).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.SecondPolicyholderUniqueNumber)).WithMessage(maximumCharacterLimitExceeded);
            RuleFor(p => p.FirstContactFullname).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.FirstContactFullname)).WithMessage(maximumCharacterLimitExceeded);
            RuleFor(p => p.FirstContactUniqueNumber).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.FirstContactUniqueNumber)).WithMessage(maximumCharacterLimitExceeded);
            RuleFor(p => p.SecondContactFullname).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.SecondContactFullname)).WithMessage(maximumCharacterLimitExceeded);
            RuleFor(p => p.SecondContactUniqueNumber).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.SecondContactUniqueNumber)).WithMessage(maximumCharacterLimitExceeded);
        }

        /// <summary>
        /// Returns every failure from the rules above in one result. An entity whose nine fields
        /// are all empty gives a result with no errors.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(DisclosureWaiver entity)
        {
            return Validate(entity);
        }
    }
}
