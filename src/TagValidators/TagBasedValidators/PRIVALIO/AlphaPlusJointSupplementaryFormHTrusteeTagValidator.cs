/*
 * Checks the text and date fields of a SupplementaryFormH for its first and second trustee with
 * FluentValidation rules. The constructor registers one rule per field, and IsSatisfiedby runs
 * them all through Validate. Each rule applies only when its field is non-empty, so a missing
 * trustee or a blank field causes no failure. The two trustee blocks differ only in the properties
 * they read.
 */
using FluentValidation;
using Selise.AppSuite.DataDefination.Core.Workflow;
using Selise.Ecap.TagValidator;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators.TagBasedValidators.PRIVALIO
{
    public class AlphaPlusJointSupplementaryFormHTrusteeTagValidator : ITagSpecificValidator<SupplementaryFormH>
    {
        public AlphaPlusJointSupplementaryFormHTrusteeTagValidator()
        {
            // One message is shared by every rule in the constructor, so any failure shows the
            // same text, whatever helper rejected it.
            string validationMessage = "Maximum character limit exceeded.";
            // Length rules pass the string to ValidatorHelpers.IsTextLengthValid. The When guard
            // keeps null or empty values from ever reaching that helper, so such fields always
            // pass.
            RuleFor(p => p.FirstTrusteeName)
                .Must(ValidatorHelpers.IsTextLengthValid)
                .WithMessage(validationMessage).When(p => !string.IsNullOrEmpty(p.FirstTrusteeName));
            RuleFor(p => p.FirstTrusteeNRIC)
                .Must(ValidatorHelpers.IsTextLengthValid)
                .WithMessage(validationMessage).When(p => !string.IsNullOrEmpty(p.FirstTrusteeNRIC));
            // The date of birth is turned into a string and passed to
            // ValidatorHelpers.IsValidDate. FluentValidation cannot take a property name from a
            // method-call expression, so OverridePropertyName gives the rule the DOB property
            // name. Errors are then reported under FirstTrusteeDOB. The rule is skipped when the
            // value's string form is empty.
            RuleFor(p => p.FirstTrusteeDOB.ToString())
                .Must(ValidatorHelpers.IsValidDate).OverridePropertyName(nameof(SupplementaryFormH.FirstTrusteeDOB))
                .WithMessage(validationMessage).When(p => !string.IsNullOrEmpty(p.FirstTrusteeDOB.ToString()));
            RuleFor(p => p.FirstTrusteeUniqueEntity)
                .Must(ValidatorHelpers.IsTextLengthValid)
                .WithMessage(validationMessage).When(p => !string.IsNullOrEmpty(p.FirstTrusteeUniqueEntity));
            // This field goes through the length helper, not IsValidDate, so a value of any form
            // passes as long as its length is accepted.
            RuleFor(p => p.FirstTrusteeDateOfIncorporation)
                .Must(ValidatorHelpers.IsTextLengthValid)
                .WithMessage(validationMessage).When(p => !string.IsNullOrEmpty(p.FirstTrusteeDateOfIncorporation));
            RuleFor(p => p.FirstTrusteeAddress)
                .Must(ValidatorHelpers.IsTextLengthValid)
                .WithMessage(validationMessage).When(p => !string.IsNullOrEmpty(p.FirstTrusteeAddress));
            RuleFor(p => p.FirstTrusteeTelephone)
                .Must(ValidatorHelpers.IsTextLengthValid)
                .WithMessage(validationMessage).When(p => !string.IsNullOrEmpty(p.FirstTrusteeTelephone));
            RuleFor(p => p.FirstTrusteeCompanyName)
                .Must(ValidatorHelpers.IsTextLengthValid)
                .WithMessage(validationMessage).When(p => !string.IsNullOrEmpty(p.FirstTrusteeCompanyName));
            RuleFor(p => p.FirstTrusteeCompanyDesignation)
                .Must(ValidatorHelpers.IsTextLengthValid)
                .WithMessage(validationMessage).When(p => !string.IsNullOrEmpty(p.FirstTrusteeCompanyDesignation));



            // These rules for the second trustee mirror the first trustee's rules one for one. A
            // change to one block usually has to be made to the other as well.
            RuleFor(p => p.SecondTrusteeName)
                .Must(ValidatorHelpers.IsTextLengthValid)
                .WithMessage(validationMessage).When(p => !string.IsNullOrEmpty(p.SecondTrusteeName));
            RuleFor(p => p.SecondTrusteeNRIC)
                .Must(ValidatorHelpers.IsTextLengthValid)
                .WithMessage(validationMessage).When(p => !string.IsNullOrEmpty(p.SecondTrusteeNRIC));
            // The second trustee's date of birth is handled like the first one's, and errors are
            // reported under SecondTrusteeDOB.
            RuleFor(p => p.SecondTrusteeDOB.ToString())
                .Must(ValidatorHelpers.IsValidDate).OverridePropertyName(nameof(SupplementaryFormH.SecondTrusteeDOB))
                .WithMessage(validationMessage).When(p => !string.IsNullOrEmpty(p.SecondTrusteeDOB.ToString()));
            RuleFor(p => p.SecondTrusteeUniqueEntity)
                .Must(ValidatorHelpers.IsTextLengthValid)
                .WithMessage(validationMessage).When(p => !string.IsNullOrEmpty(p.SecondTrusteeUniqueEntity));
            RuleFor(p => p.SecondTrusteeDateOfIncorporation)
                .Must(ValidatorHelpers.IsTextLengthValid)
                .WithMessage(validationMessage).When(p => !string.IsNullOrEmpty(p.SecondTrusteeDateOfIncorporation));
            RuleFor(p => p.SecondTrusteeAddress)
                .Must(ValidatorHelpers.IsTextLengthValid)
                .WithMessage(validationMessage).When(p => !string.IsNullOrEmpty(p.SecondTrusteeAddress));
            RuleFor(p => p.SecondTrusteeTelephone)
                .Must(ValidatorHelpers.IsTextLengthValid)
                .WithMessage(validationMessage).When(p => !string.IsNullOrEmpty(p.SecondTrusteeTelephone));
            RuleFor(p => p.SecondTrusteeCompanyName)
                .Must(ValidatorHelpers.IsTextLengthValid)
                .WithMessage(validationMessage).When(p => !string.IsNullOrEmpty(p.SecondTrusteeCompanyName));
            RuleFor(p => p.SecondTrusteeCompanyDesignation)
                .Must(ValidatorHelpers.IsTextLengthValid)
                .WithMessage(validationMessage).When(p => !string.IsNullOrEmpty(p.SecondTrusteeCompanyDesignation));
        }

        /// <summary>
        /// Runs every rule registered in the constructor against the entity and returns the
        /// collected result. The code throws nothing itself when a rule fails.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(SupplementaryFormH entity)
        {
            return Validate(entity);
        }
    }
}
