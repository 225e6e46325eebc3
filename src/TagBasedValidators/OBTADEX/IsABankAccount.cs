/*
 * Validates a BankAccount with FluentValidation rules that are all registered once, in the
 * constructor. Each property gets a chain of ValidatorHelpers checks, and each check is paired
 * with a message key such as ERR_MSG_REQUIRED. Callers go through IsSatisfiedby, which hands the
 * entity to Validate and returns the collected ValidationResult. Most chains run only when their
 * property holds a value, so optional fields pass when null or empty. Title is checked
 * unconditionally within the type guard, while Balance and AccountNo depend on AccountType. The
 * security context passed in is kept for the user check in IsLoginUser.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.Framework;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.TagValidator;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.OBTADEX;
using TagValidators.MigratedFromWorkflow;
namespace TagValidators.TagBasedValidators.OBTADEX
{
    public class IsABankAccount : ITagSpecificValidator<BankAccount>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;

        /// <summary>
        /// Security context whose UserId alone decides the result of IsLoginUser.
        /// </summary>
        private readonly SecurityContext siteToken;

        public IsABankAccount(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;

            this.siteToken = siteToken;


            // The guard compares the exact runtime type, so an instance of a class derived from
            // BankAccount skips every rule below and validates as a success.
            When(model => model.GetType() == typeof(global::Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.OBTADEX.BankAccount),
            () =>
            {
                #region Title

                // Title has no trailing When, so it is checked on every BankAccount. With
                // StopOnFirstFailure, a value failing IsValid reports only ERR_MSG_REQUIRED and
                // the length checks are not run.
                RuleFor(p => p.Title).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                    .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                    .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage(
                        "ERR_MSG_MAX_LENGTH_FIFTY");

                #endregion Title
                #region Name

                // The trailing When covers the whole chain, so a null or empty Name skips both
                // length checks and yields no error. The optional string fields below follow the
                // same pattern.
                RuleFor(p => p.Name).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                    .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage(
                        "ERR_MSG_MAX_LENGTH_FIFTY")
                            .When(p => !string.IsNullOrEmpty(p.Name));

                #endregion Name
                #region IBANNo

                RuleFor(p => p.IBANNo).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                    .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage(
                        "ERR_MSG_MAX_LENGTH_FIFTY")
                            .When(p => !string.IsNullOrEmpty(p.IBANNo));

                #endregion IBANNo
                #region BankCode

                RuleFor(p => p.BankCode).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                    .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage(
                        "ERR_MSG_MAX_LENGTH_FIFTY")
                            .When(p => !string.IsNullOrEmpty(p.BankCode));

                #endregion BankCode
                #region AccountType

                // AccountType is checked only when present. An empty value passes here, and it
                // also leaves Balance and AccountNo unchecked because it never equals "Manual".
                RuleFor(p => p.AccountType).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidAccountType).WithMessage(
                        "ERR_MSG_ACC_TYPE")
                            .When(p => !string.IsNullOrEmpty(p.AccountType));

                #endregion AccountType
                #region Balance

                // Applies only when AccountType equals "Manual" under exact, case-sensitive string
                // equality. For example, "manual", "Manual " or null all skip the balance checks
                // entirely.
                RuleFor(p => p.Balance).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                    .Must(ValidatorHelpers.IsValueMinOne).WithMessage("ERR_MSG_MINIMUM_VALUE_ONE")
                    .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage(
                        "ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT")
                            .When(p => p.AccountType == "Manual");

                #endregion Balance
                #region Currency

                RuleFor(p => p.Currency).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                    .Must(ValidatorHelpers.IsLengthMaxTen).WithMessage(
                        "ERR_MSG_MAX_LENGTH_TEN")
                            .When(p => !string.IsNullOrEmpty(p.Currency));

                #endregion Currency
                #region PersonId

                // Only the format of PersonId is checked, and only when one is given, so a missing
                // PersonId is accepted.
                RuleFor(p => p.PersonId).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidGuid).WithMessage(
                        "ERR_MSG_INVALID_ID")
                            .When(p => !string.IsNullOrEmpty(p.PersonId));

                #endregion PersonId
                #region AccountNo

                // Shares the "Manual" gate with Balance, so the account number is required only
                // for manual accounts and is otherwise not checked at all.
                RuleFor(p => p.AccountNo).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                    .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                    .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage(
                        "ERR_MSG_MAX_LENGTH_FIFTY")
                            .When(p => p.AccountType == "Manual");

                #endregion AccountNo
                #region Description

                RuleFor(p => p.Description).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                    .Must(ValidatorHelpers.IsLengthMaxTwentyFiveHundred).WithMessage(
                        "ERR_MSG_MAX_LENGTH_TWENTY_FIVE_HUNDRED")
                            .When(p => !string.IsNullOrEmpty(p.Description));

                #endregion Description
                #region Notes

                // Under StopOnFirstFailure, a non-empty Notes value that fails the first check
                // reports ERR_MSG_MIN_LENGTH_TEN alone, and the maximum check is not evaluated.
                RuleFor(p => p.Notes).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsLengthMinTen).WithMessage("ERR_MSG_MIN_LENGTH_TEN")
                    .Must(ValidatorHelpers.IsLengthMaxTwoFifty).WithMessage(
                        "ERR_MSG_MAX_LENGTH_TWO_FIFTY")
                            .When(p => !string.IsNullOrEmpty(p.Notes));

                #endregion Notes
                #region SixMonthNames

                // The condition tests only for null, not emptiness, so an empty array still runs
                // both checks. The element check runs only after IsValidArray passes.
                RuleFor(p => p.SixMonthNames).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidArray).WithMessage(
                        "ERR_MSG_ARRAY").Must(ValidatorHelpers.IsValidStringArray).WithMessage("ERR_MSG_STRING_ARRAY")
                            .When(p => p.SixMonthNames != null);

                #endregion SixMonthNames
                #region SixMonthBalances

                RuleFor(p => p.SixMonthBalances).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidArray).WithMessage(
                        "ERR_MSG_ARRAY").Must(ValidatorHelpers.IsValidDecimalArray).WithMessage("ERR_MSG_STRING_ARRAY")
                            .When(p => p.SixMonthBalances != null);

                #endregion SixMonthBalances
                #region Status

                RuleFor(p => p.Status).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                    .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage(
                        "ERR_MSG_MAX_LENGTH_FIFTY")
                            .When(p => !string.IsNullOrEmpty(p.Status));

                #endregion Status
            });
        }

        /// <summary>
        /// Returns true whenever the security context holds a user id, whatever entity and string
        /// arguments it receives.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null;
        }

        /// <summary>
        /// Entry point for callers. It runs every rule registered in the constructor against the
        /// entity and returns all failures in one ValidationResult, each failure carrying its
        /// message key.
        /// </summary>
        public override ValidationResult IsSatisfiedby(BankAccount entity)
        {
            return Validate(entity);
        }
    }
}
