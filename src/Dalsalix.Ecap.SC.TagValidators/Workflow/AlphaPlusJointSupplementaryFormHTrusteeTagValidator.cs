/*
 * Checks the two trustee blocks of a SupplementaryFormH against length and date rules through the
 * FluentValidation rule builder. The constructor registers one rule per trustee field, and each
 * rule runs only when that field has a value, so blank fields never fail. IsSatisfiedby is the
 * entry point: it runs every registered rule against one form and returns the collected failures.
 */
using FluentValidation;
using Dalsalix.Ecap.Entities.Workflow;
using Dalsalix.Ecap.GraphQL.TagValidator;
using FluentValidation.Results;

namespace TagValidators
{
    /// <summary>
    /// Rules are fixed at construction, so one instance can validate many forms; adding a field
    /// means adding a matching RuleFor line for each trustee.
    /// </summary>
    public class AlphaPlusJointSupplementaryFormHTrusteeTagValidator : ITagSpecificValidator<SupplementaryFormH>
    {
        public AlphaPlusJointSupplementaryFormHTrusteeTagValidator()
        {
            // Shared by every rule below, so a failure is told apart by its property name rather
            // than by its text.
            string MaxLengthErrorMessage = "Maximum character limit exceeded.";

            // The When guard makes null or empty text pass without calling the helper, so this
            // rule limits length only when a value is present.
            RuleFor(p => p.FirstTrusteeName).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.FirstTrusteeName)).WithMessage(MaxLengthErrorMessage);
            RuleFor(p => p.FirstTrusteeNRIC).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.FirstTrusteeNRIC)).WithMessage(MaxLengthErrorMessage);
            // The date is turned into text first, so IsValidDate sees the ToString form; when that
            // text is empty, the When guard skips the rule.
            RuleFor(p => p.FirstTrusteeDOB.ToString()).Must(ValidatorHelpers.IsValidDate).When(p => !string.IsNullOrEmpty(p.FirstTrusteeDOB.ToString())).WithMessage(MaxLengthErrorMessage);
            RuleFor(p => p.FirstTrusteeUniqueEntity).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.FirstTrusteeUniqueEntity)).WithMessage(MaxLengthErrorMessage);
            RuleFor(p => p.FirstTrusteeDateOfIncorporation).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.FirstTrusteeDateOfIncorporation)).WithMessage(MaxLengthErrorMessage);
            RuleFor(p => p.FirstTrusteeAddress).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.FirstTrusteeAddress)).WithMessage(MaxLengthErrorMessage);
            RuleFor(p => p.FirstTrusteeTelephone).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.FirstTrusteeTelephone)).WithMessage(MaxLengthErrorMessage);
            RuleFor(p => p.FirstTrusteeCompanyName).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.FirstTrusteeCompanyName)).WithMessage(MaxLengthErrorMessage);
            RuleFor(p => p.FirstTrusteeCompanyDesignation).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.FirstTrusteeCompanyDesignation)).WithMessage(MaxLengthErrorMessage);

            // The second trustee's rules repeat the first trustee's field for field, and each rule
            // is checked on its own.
            RuleFor(p => p.SecondTrusteeName).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.SecondTrusteeName)).WithMessage(MaxLengthErrorMessage);
            RuleFor(p => p.SecondTrusteeNRIC).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.SecondTrusteeNRIC)).WithMessage(MaxLengthErrorMessage);
            RuleFor(p => p.SecondTrusteeDOB.ToString()).Must(ValidatorHelpers.IsValidDate).When(p => !string.IsNullOrEmpty(p.SecondTrusteeDOB.ToString())).WithMessage(MaxLengthErrorMessage);
            RuleFor(p => p.SecondTrusteeUniqueEntity).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.SecondTrusteeUniqueEntity)).WithMessage(MaxLengthErrorMessage);
            RuleFor(p => p.SecondTrusteeDateOfIncorporation).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.SecondTrusteeDateOfIncorporation)).WithMessage(MaxLengthErrorMessage);
            RuleFor(p => p.SecondTrusteeAddress).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.SecondTrusteeAddress)).WithMessage(MaxLengthErrorMessage);
            RuleFor(p => p.SecondTrusteeTelephone).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.SecondTrusteeTelephone)).WithMessage(MaxLengthErrorMessage);
            RuleFor(p => p.SecondTrusteeCompanyName).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.SecondTrusteeCompanyName)).WithMessage(MaxLengthErrorMessage);
            RuleFor(p => p.SecondTrusteeCompanyDesignation).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.SecondTrusteeCompanyDesignation)).WithMessage(MaxLengthErrorMessage);
        }

        /// <summary>
        /// Validate runs all rules and gathers every failure into one ValidationResult instead of
        /// stopping at the first one.
        /// </summary>
        public override ValidationResult IsSatisfiedby(SupplementaryFormH entity)
        {
            return Validate(entity);
        }
    }
}
