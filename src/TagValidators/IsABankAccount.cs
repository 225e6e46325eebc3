/*
 * Checks a BankAccount against per-field FluentValidation rules and returns the collected failures
 * as message keys. The constructor registers every rule once, so each instance is ready as soon as
 * it is built. IsSatisfiedby is the entry point and simply runs those rules. Most fields are
 * optional: their checks run only when a value is present, while Title is always checked, and
 * AccountNo and Balance are checked only for "Manual" accounts.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Ecap.Entities.PrimaryEntities.OBTADEX;
using Dalsalix.Ecap.GraphQL.Entity;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;
namespace TagValidators
{
    /// <summary>
    /// Tag-specific validator for BankAccount; the base class exposes IsSatisfiedby to callers.
    /// </summary>
    public class IsABankAccount : AbstractTagSpecificValidator<BankAccount>
    {
        readonly IValidationRepository validationRepository;
        /// <summary>
        /// Supplies the security context that IsLoginUser reads.
        /// </summary>
        readonly ISecurityContextProvider siteToken;
        public IsABankAccount(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;
            // Compares exact runtime types, so an instance of a class derived from BankAccount
            // skips every rule below and validates with no errors.
            When(model => model.GetType() == typeof(BankAccount), () =>
            {
                // Title has no When guard, so it is checked on every call. CascadeMode.Stop ends a
                // property's chain at its first failing check, so a null Title reports only
                // ERR_MSG_REQUIRED and not the length keys as well.
                RuleFor(p => p.Title).Cascade(CascadeMode.Stop)
                 .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                 .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                 .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");
                // The trailing When applies to every check in the chain, so a null or empty Name
                // is skipped entirely rather than failing the minimum-length check.
                RuleFor(p => p.Name).Cascade(CascadeMode.Stop)
                                   .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                                    .Must(ValidatorHelpers.IsLengthMaxTwoFifty).WithMessage("ERR_MSG_MAX_LENGTH_TWO_FIFTY")
                                    .When(p => !string.IsNullOrEmpty(p.Name));
                RuleFor(p => p.IBANNo).Cascade(CascadeMode.Stop)
                                 .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                                 .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY")
                                 .When(p => !string.IsNullOrEmpty(p.IBANNo));
                RuleFor(p => p.BankCode).Cascade(CascadeMode.Stop)
                                 .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                                 .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY")
                                 .When(p => !string.IsNullOrEmpty(p.BankCode));

                RuleFor(p => p.AccountType).Cascade(CascadeMode.Stop)
                                   .Must(ValidatorHelpers.IsValidAccountType).WithMessage("ERR_MSG_ACC_TYPE")
                                   .When(p => !string.IsNullOrEmpty(p.AccountType));

                // Runs only when a Balance exists and AccountType equals "Manual" exactly. The
                // comparison is case-sensitive, so "manual" skips it.
                RuleFor(p => p.Balance).Cascade(CascadeMode.Stop)
                                   .Must(ValidatorHelpers.IsValueMinMinusTenDigit).WithMessage("ERR_MSG_MIN_VALUE_MINUS_TEN_DIGIT")
                                   .Must(ValidatorHelpers.IsValueMaxTenDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_TEN_DIGIT")
                                   .When(p => p.Balance != null && p.AccountType == "Manual");

                RuleFor(p => p.Currency).Cascade(CascadeMode.Stop)
                                    .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                                    .Must(ValidatorHelpers.IsLengthMaxTen).WithMessage("ERR_MSG_MAX_LENGTH_TEN")
                                    .When(p => !string.IsNullOrEmpty(p.Currency));

                RuleFor(p => p.PersonId).Cascade(CascadeMode.Stop)
                                   .Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_INVALID_ID")
                                    .When(p => !string.IsNullOrEmpty(p.PersonId));

                // Required only for "Manual" accounts; for any other AccountType, including null,
                // a missing AccountNo passes.
                RuleFor(p => p.AccountNo).Cascade(CascadeMode.Stop)
                                   .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                                   .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                                   .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY")
                                   .When(p => p.AccountType == "Manual");

                RuleFor(p => p.Description).Cascade(CascadeMode.Stop)
                                    .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                                    .Must(ValidatorHelpers.IsLengthMaxTwentyFiveHundred).WithMessage("ERR_MSG_MAX_LENGTH_TWENTY_FIVE_HUNDRED")
                                    .When(p => !string.IsNullOrEmpty(p.Description));

                // Unlike the other text fields, a non-empty Notes value is first tested against
                // ERR_MSG_MIN_LENGTH_TEN before the upper bound.
                RuleFor(p => p.Notes).Cascade(CascadeMode.Stop)
                .Must(ValidatorHelpers.IsLengthMinTen).WithMessage("ERR_MSG_MIN_LENGTH_TEN")
               .Must(ValidatorHelpers.IsLengthMaxTwoFifty).WithMessage("ERR_MSG_MAX_LENGTH_TWO_FIFTY")
               .When(p => !string.IsNullOrEmpty(p.Notes));
                // Null arrays are skipped; a present array must pass the array check before its
                // element check runs.
                RuleFor(p => p.SixMonthNames).Cascade(CascadeMode.Stop)
                                                  .Must(ValidatorHelpers.IsValidArray).WithMessage("ERR_MSG_ARRAY")
                                                  .Must(ValidatorHelpers.IsValidStringArray).WithMessage("ERR_MSG_STRING_ARRAY")
                                                  .When(p => p.SixMonthNames != null);
                 // Either failure here is reported under the same keys that SixMonthNames uses, so
                 // the property name is what tells the two apart.
                 RuleFor(p => p.SixMonthBalances).Cascade(CascadeMode.Stop)
                                                 .Must(ValidatorHelpers.IsValidArray).WithMessage("ERR_MSG_ARRAY")
                                                 .Must(ValidatorHelpers.IsValidDoubleArray).WithMessage("ERR_MSG_STRING_ARRAY")
                                                 .When(p => p.SixMonthBalances != null);

                 RuleFor(p => p.Status).Cascade(CascadeMode.Stop)
                .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY")
                .When(p => !string.IsNullOrEmpty(p.Status));
                 RuleFor(p => p.BIC).Cascade(CascadeMode.Stop)
                                   .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                                .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY")
                                .When(p => !string.IsNullOrEmpty(p.BIC));
            });
        }
        /// <summary>
        /// Returns true when the current security context carries a non-null UserId.
        /// </summary>
        bool IsLoginUser(EntityBase arg1, string arg2) => siteToken.GetSecurityContext().UserId != null;
        /// <summary>
        /// Runs Validate synchronously. Failures from every property are combined into one
        /// ValidationResult, because Stop only halts checks within a single property.
        /// </summary>
        public override ValidationResult IsSatisfiedby(BankAccount entity) => Validate(entity);
    }
}
