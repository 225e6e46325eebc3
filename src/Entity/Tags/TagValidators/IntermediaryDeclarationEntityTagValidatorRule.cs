/*
 * Declares field rules for an intermediary declaration and its first and second custodian bank,
 * using FluentValidation. The constructor registers every rule once, and IsSatisfiedby runs them
 * all against one entity. Free-text fields get a length check only when they hold text. Manager
 * and intermediary numbers are always length-checked. Email and telephone fields are
 * format-checked first and then length-checked, and evaluation stops at the first failure.
 */
using System.Net.Mail;
using FluentValidation;
using Dalsalix.Ecap.Entities.Workflow;
using Dalsalix.Ecap.GraphQL.TagValidator;
using TagValidators.MigratedFromWorkflow;


namespace TagValidators
{
    public class IntermediaryDeclarationTagValidator : ITagSpecificValidator<IntermediaryDeclaration>
    {
        /// <summary>
        /// Rules are registered in the order they are written, and that is also the order in which
        /// their errors appear in the result. A rule added here applies to every call of
        /// IsSatisfiedby, because the rules belong to this validator instance rather than to any
        /// single call.
        /// </summary>
        public IntermediaryDeclarationTagValidator()
        {


            #region Character Length Validation
            RuleFor(p => p.IntermediaryCorporateName).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.IntermediaryCorporateName)).WithMessage("Maximum character exceeded.");
            RuleFor(p => p.IntermediarySurName).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.IntermediarySurName)).WithMessage("Maximum character exceeded.");
            RuleFor(p => p.IntermediaryFirstName).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.IntermediaryFirstName)).WithMessage("Maximum character exceeded.");
            RuleFor(p => p.IntermediaryStreetNameAndNumber).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.IntermediaryStreetNameAndNumber)).WithMessage("Maximum character exceeded.");
            RuleFor(p => p.IntermediaryPostCode).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.IntermediaryPostCode)).WithMessage("Maximum character exceeded.");
            RuleFor(p => p.IntermediaryOriginOfAcquaintance).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.IntermediaryOriginOfAcquaintance)).WithMessage("Maximum character exceeded.");
            RuleFor(p => p.IntermediaryFollowingInfo).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.IntermediaryFollowingInfo)).WithMessage("Maximum character exceeded.");
            // First custodian bank block, which uses the same pattern as the intermediary lines
            // above; a new field added to one party needs a matching line for the other two.
            RuleFor(p => p.FirstIntermediaryCustodianBankCorporateName).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.FirstIntermediaryCustodianBankCorporateName)).WithMessage("Maximum character exceeded.");
            RuleFor(p => p.FirstIntermediaryCustodianBankSurName).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.FirstIntermediaryCustodianBankSurName)).WithMessage("Maximum character exceeded.");
            RuleFor(p => p.FirstIntermediaryCustodianBankFirstName).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.FirstIntermediaryCustodianBankFirstName)).WithMessage("Maximum character exceeded.");
            RuleFor(p => p.FirstIntermediaryCustodianBankStreetNameAndNumber).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.FirstIntermediaryCustodianBankStreetNameAndNumber)).WithMessage("Maximum character exceeded.");
            RuleFor(p => p.FirstIntermediaryCustodianBankPostCode).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.FirstIntermediaryCustodianBankPostCode)).WithMessage("Maximum character exceeded.");
            RuleFor(p => p.FirstIntermediaryCustodianBankOriginOfAcquaintance).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.FirstIntermediaryCustodianBankOriginOfAcquaintance)).WithMessage("Maximum character exceeded.");
            RuleFor(p => p.FirstIntermediaryCustodianBankFollowingInfo).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.FirstIntermediaryCustodianBankFollowingInfo)).WithMessage("Maximum character exceeded.");
            // Second custodian bank block, which mirrors the first field for field.
            RuleFor(p => p.SecondIntermediaryCustodianBankCorporateName).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.SecondIntermediaryCustodianBankCorporateName)).WithMessage("Maximum character exceeded.");
            RuleFor(p => p.SecondIntermediaryCustodianBankSurName).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.SecondIntermediaryCustodianBankSurName)).WithMessage("Maximum character exceeded.");
            RuleFor(p => p.SecondIntermediaryCustodianBankFirstName).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.SecondIntermediaryCustodianBankFirstName)).WithMessage("Maximum character exceeded.");
            RuleFor(p => p.SecondIntermediaryCustodianBankStreetNameAndNumber).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.SecondIntermediaryCustodianBankStreetNameAndNumber)).WithMessage("Maximum character exceeded.");
            RuleFor(p => p.SecondIntermediaryCustodianBankPostCode).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.SecondIntermediaryCustodianBankPostCode)).WithMessage("Maximum character exceeded.");
            RuleFor(p => p.SecondIntermediaryCustodianBankOriginOfAcquaintance).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.SecondIntermediaryCustodianBankOriginOfAcquaintance)).WithMessage("Maximum character exceeded.");
            RuleFor(p => p.SecondIntermediaryCustodianBankFollowingInfo).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.SecondIntermediaryCustodianBankFollowingInfo)).WithMessage("Maximum character exceeded.");

            #endregion Character Length Validation
            // These number rules have no When guard, so every value reaches IsLengthValid,
            // including null and empty. Whether a blank number passes depends only on that helper.
            RuleFor(p => p.IntermediaryNumber).Must(ValidatorHelpers.IsLengthValid).WithMessage("Maximum character exceeded.");
            RuleFor(p => p.FirstIntermediaryCustodianBankManagerNumber).Must(ValidatorHelpers.IsLengthValid).WithMessage("Maximum character exceeded.");
            RuleFor(p => p.SecondIntermediaryCustodianBankManagerNumber).Must(ValidatorHelpers.IsLengthValid).WithMessage("Maximum character exceeded.");

            // CascadeMode.Stop ends the chain at the first failing check, so an address such as
            // "abc" that fails IsValidEmail reports only "Invalid email address." and its length
            // is never tested. FluentValidation applies When to the validators before it in the
            // chain, so the non-empty guard covers only the format check. When the email is null
            // or empty, the format check is skipped but IsTextLengthValid still runs.
            RuleFor(p => p.IntermediaryEmail).Cascade(CascadeMode.Stop).Must(ValidatorHelpers.IsValidEmail).When(p => p.IntermediaryEmail != null && p.IntermediaryEmail != string.Empty).WithMessage("Invalid email address.").Must(ValidatorHelpers.IsTextLengthValid).WithMessage("Maximum character exceeded.");
            RuleFor(p => p.FirstIntermediaryCustodianBankEmail).Cascade(CascadeMode.Stop).Must(ValidatorHelpers.IsValidEmail).When(p => p.FirstIntermediaryCustodianBankEmail != null && p.FirstIntermediaryCustodianBankEmail != string.Empty).WithMessage("Invalid email address.").Must(ValidatorHelpers.IsTextLengthValid).WithMessage("Maximum character exceeded.");
            RuleFor(p => p.SecondIntermediaryCustodianBankEmail).Cascade(CascadeMode.Stop).Must(ValidatorHelpers.IsValidEmail).When(p => p.SecondIntermediaryCustodianBankEmail != null && p.SecondIntermediaryCustodianBankEmail != string.Empty).WithMessage("Invalid email address.").Must(ValidatorHelpers.IsTextLengthValid).WithMessage("Maximum character exceeded.");

            // Telephones follow the email pattern but use IsValidTelephoneNumber and IsLengthValid
            // instead of IsTextLengthValid, and report "Maximum digit exceeded." on a length
            // failure. As with email, the When guard covers only the format check, so a null or
            // empty number still reaches IsLengthValid.
            RuleFor(p => p.IntermediaryTelephone).Cascade(CascadeMode.Stop).Must(ValidatorHelpers.IsValidTelephoneNumber).When(p => p.IntermediaryTelephone != null && p.IntermediaryTelephone != string.Empty).WithMessage("Invalid Phone Number.").Must(ValidatorHelpers.IsLengthValid).WithMessage("Maximum digit exceeded.");
            RuleFor(p => p.FirstIntermediaryCustodianBankTelephone).Cascade(CascadeMode.Stop).Must(ValidatorHelpers.IsValidTelephoneNumber).When(p => p.FirstIntermediaryCustodianBankTelephone != null && p.FirstIntermediaryCustodianBankTelephone != string.Empty).WithMessage("Invalid Phone Number.").Must(ValidatorHelpers.IsLengthValid).WithMessage("Maximum digit exceeded.");
            RuleFor(p => p.SecondIntermediaryCustodianBankTelephone).Cascade(CascadeMode.Stop).Must(ValidatorHelpers.IsValidTelephoneNumber).When(p => p.SecondIntermediaryCustodianBankTelephone != null && p.SecondIntermediaryCustodianBankTelephone != string.Empty).WithMessage("Invalid Phone Number.").Must(ValidatorHelpers.IsLengthValid).WithMessage("Maximum digit exceeded.");

        }

        /// <summary>
        /// Returns false for every argument and ignores its input.
        /// </summary>
        private bool IsLoginUser(string arg)
        {
            return false;
        }

        /// <summary>
        /// Runs every rule registered in the constructor against the entity and returns the
        /// collected failures without throwing. An entity that passes all checks yields a result
        /// with no errors.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(IntermediaryDeclaration entity)
        {
            return Validate(entity);
        }


    }

}
