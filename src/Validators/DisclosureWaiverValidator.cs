/*
 * Limits the length of nine free-text name and number fields on a DisclosureWaiver. Each field
 * gets its own rule that calls ValidatorHelpers.IsTextLengthValid, guarded by When so null or
 * empty values are skipped and pass. All rules share one message, so only the property name in the
 * result tells the failures apart. IsSatisfiedby runs the rules through Validate and returns every
 * failure together.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Ecap.Entities.Workflow;
using Dalsalix.Ecap.GraphQL.TagValidator;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators
{
    /// <summary>
    /// The validator is typed to DisclosureWaiver, so its rules read properties directly with no
    /// casts.
    /// </summary>
    public class DisclosureWaiverTagValidator : ITagSpecificValidator<DisclosureWaiver>
    {
        public DisclosureWaiverTagValidator()
        {
            // This one message string is shared, so editing it changes the text for all nine
            // rules.
            var maxTextLength = "Maximum character limit exceeded.";

            // The When condition covers the Must before it, so the length helper is never called
            // with a null or empty value.
            RuleFor(p => p.PolicyNumber).Must(ValidatorHelpers.IsTextLengthValid)
                                        .When(p => !string.IsNullOrEmpty(p.PolicyNumber))
                                        .WithMessage(maxTextLength);

            // Policyholder and contact fields come in first and second pairs, each pair holding a
            // full name and a unique number, and every one follows the same guarded pattern.
            RuleFor(p => p.FirstPolicyholderFullname).Must(ValidatorHelpers.IsTextLengthValid)
                                                     .When(p => !string.IsNullOrEmpty(p.FirstPolicyholderFullname))
                                                     .WithMessage(maxTextLength);

            RuleFor(p => p.FirstPolicyholderUniqueNumber).Must(ValidatorHelpers.IsTextLengthValid)
                                                         .When(p => !string.IsNullOrEmpty(p.FirstPolicyholderUniqueNumber))
                                                         .WithMessage(maxTextLength);

            RuleFor(p => p.SecondPolicyholderFullname).Must(ValidatorHelpers.IsTextLengthValid)
                                                     .When(p => !string.IsNullOrEmpty(p.SecondPolicyholderFullname))
                                                     .WithMessage(maxTextLength);

            RuleFor(p => p.SecondPolicyholderUniqueNumber).Must(ValidatorHelpers.IsTextLengthValid)
                                                          .When(p => !string.IsNullOrEmpty(p.SecondPolicyholderUniqueNumber))
                                                          .WithMessage(maxTextLength);

            RuleFor(p => p.FirstContactFullname).Must(ValidatorHelpers.IsTextLengthValid)
                                                .When(p => !string.IsNullOrEmpty(p.FirstContactFullname))
                                                .WithMessage(maxTextLength);

            RuleFor(p => p.FirstContactUniqueNumber).Must(ValidatorHelpers.IsTextLengthValid)
                                                    .When(p => !string.IsNullOrEmpty(p.FirstContactUniqueNumber))
                                                    .WithMessage(maxTextLength);

            RuleFor(p => p.SecondContactFullname).Must(ValidatorHelpers.IsTextLengthValid)
                                                .When(p => !string.IsNullOrEmpty(p.SecondContactFullname))
                                                .WithMessage(maxTextLength);

            RuleFor(p => p.SecondContactUniqueNumber).Must(ValidatorHelpers.IsTextLengthValid)
                                                    .When(p => !string.IsNullOrEmpty(p.SecondContactUniqueNumber))
                                                    .WithMessage(maxTextLength);
        }
        /// <summary>
        /// The nine rules are independent, so several over-long fields produce several failures in
        /// one result.
        /// </summary>
        public override ValidationResult IsSatisfiedby(DisclosureWaiver entity)
        {
            return Validate(entity);
        }
    }
}
