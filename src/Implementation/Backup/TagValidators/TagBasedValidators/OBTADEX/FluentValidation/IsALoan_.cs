/*
 * Checks a Loan entity against field-level rules and returns the failures it finds. The
 * constructor stores its three dependencies and registers every rule once, inside a condition that
 * runs them only when the object's runtime type is exactly Loan. IsSatisfiedby then runs the
 * registered rules through the inherited Validate and returns its ValidationResult. Each rule
 * chain stops at its first failing check, and each failure reports an ERR_MSG_ key as its message
 * rather than readable text. Optional fields are skipped when their string is null or empty or
 * their number is NaN.
 */
using System;
using System.Linq.Expressions;
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.OBTADEX;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.TagValidator;
using static TagValidators.MigratedFromWorkflow.ValidatorHelpers;

namespace TagValidators.TagBasedValidators.OBTADEX
{
    /// <summary>
    /// Rules are built with the inherited When and RuleFor, and IsSatisfiedby overrides a base
    /// member, so the base type supplies the validation engine this class fills in.
    /// </summary>
    public class IsALoan : ITagSpecificValidator<Loan>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        /// <summary>
        /// Read only by IsLoginUser, which tests its UserId.
        /// </summary>
        private readonly SecurityContext siteToken;


        /// <summary>
        /// All rules are registered here, so building an instance is the only setup needed before
        /// IsSatisfiedby can be called.
        /// </summary>
        public IsALoan(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // The test compares exact runtime types, so an instance of a type derived from Loan
            // matches none of the rules below and passes validation with no errors.
            When(model => model.GetType() == typeof(Loan), () =>
            {
                // With StopOnFirstFailure, a Title that fails IsValid reports only
                // ERR_MSG_REQUIRED, and the two length checks are not evaluated for it.
                RuleFor(p => p.Title)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(IsValid).WithMessage("ERR_MSG_REQUIRED")
                    .Must(IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                    .Must(IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");
                    
                // Type, Title, Amount, StartDate, EndDate and PaymentFrequency are the only fields
                // checked without an outer guard, so their rules run for every Loan.
                RuleFor(p => p.Type)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(IsValid).WithMessage("ERR_MSG_REQUIRED");

                // The guard makes ContractNumber optional: a null or empty string skips the whole
                // chain and adds no error, while any other value must pass both length checks.
                When(p => !string.IsNullOrEmpty(p.ContractNumber), () => RuleFor(p => p.ContractNumber)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                    .Must(IsLengthMaxThirty).WithMessage("ERR_MSG_MAX_LENGTH_THIRTY"));

                // Amount has no NaN guard, unlike the other numeric fields, so a NaN Amount still
                // reaches IsValid and the range checks.
                RuleFor(p => p.Amount)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(IsValid).WithMessage("ERR_MSG_REQUIRED")
                    .Must(IsValueMinThreeDigit).WithMessage("ERR_MSG_MINIMUM_VALUE_ONE_HUNDRED")
                    .Must(IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT");

                // NaN acts as the "not supplied" marker for numeric fields, so NaN skips the rule.
                // Infinities are not NaN, so they still go through both range checks.
                When(p => !double.IsNaN(p.PayableAmount), () => RuleFor(p => p.PayableAmount)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(IsValueMinMinusEightDigit).WithMessage("ERR_MSG_MIN_VALUE_MINUS_EIGHT_DIGIT")
                    .Must(IsValueMaxEighteenDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHTEEN_DIGIT"));

                // InterestRate is checked only when it is not NaN; the two message keys name a
                // range from 0.1 to 25.
                When(p => !double.IsNaN(p.InterestRate), () => RuleFor(p => p.InterestRate)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(IsValueMinZeroPointOne).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO_POINT_ONE")
                    .Must(IsValueMaxTwentyFive).WithMessage("ERR_MSG_MAXIMUM_VALUE_TWENTY_FIVE"));

                // Term is a double checked with IsPositiveIntValue, the same pairing
                // InterestOnlyPeriod uses; the upper check shares IsValueMaxEightDigit with
                // Amount.
                When(p => !double.IsNaN(p.Term), () => RuleFor(p => p.Term)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(IsPositiveIntValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO")
                    .Must(IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT"));

                // StartDate and EndDate get the same rule each, required and then IsValidDateTime.
                // No rule compares the two dates with each other.
                RuleFor(p => p.StartDate)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .NotNull().WithMessage("ERR_MSG_REQUIRED")
                    .Must(IsValidDateTime).WithMessage("ERR_MSG_INVALID_DATE");
                    
                RuleFor(p => p.EndDate)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .NotNull().WithMessage("ERR_MSG_REQUIRED")
                    .Must(IsValidDateTime).WithMessage("ERR_MSG_INVALID_DATE");

                When(p => !string.IsNullOrEmpty(p.Source), () => RuleFor(p => p.Source)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                    .Must(IsLengthMaxThirty).WithMessage("ERR_MSG_MAX_LENGTH_THIRTY"));

                When(p => !string.IsNullOrEmpty(p.Provider), () => RuleFor(p => p.Provider)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                    .Must(IsLengthMaxThirty).WithMessage("ERR_MSG_MAX_LENGTH_THIRTY"));

                // PersonId is optional but, when present, must pass IsValidGuid while it is still
                // a string. ConnectedAsset below uses the same pattern.
                When(p => !string.IsNullOrEmpty(p.PersonId), () => RuleFor(p => p.PersonId)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(IsValidGuid).WithMessage("ERR_MSG_INVALID_ID"));

                When(p => !double.IsNaN(p.InterestAmount), () => RuleFor(p => p.InterestAmount)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(IsValueMinMinusEightDigit).WithMessage("ERR_MSG_MIN_VALUE_MINUS_EIGHT_DIGIT")
                    .Must(IsValueMaxEighteenDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHTEEN_DIGIT"));
                
                // PaymentFrequency uses the same single required check as Type, with no further
                // constraint on its value.
                RuleFor(p => p.PaymentFrequency)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(IsValid).WithMessage("ERR_MSG_REQUIRED");

                When(p => !double.IsNaN(p.InstallmentAmount), () => RuleFor(p => p.InstallmentAmount)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(IsValueMinMinusEightDigit).WithMessage("ERR_MSG_MIN_VALUE_MINUS_EIGHT_DIGIT")
                    .Must(IsValueMaxEighteenDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHTEEN_DIGIT"));

                // Description accepts far longer text than the other optional strings, and its
                // message key states the ceiling as twenty-five hundred.
                When(p => !string.IsNullOrEmpty(p.Description), () => RuleFor(p => p.Description)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                    .Must(IsLengthMaxTwentyFiveHundred).WithMessage("ERR_MSG_MAX_LENGTH_TWENTY_FIVE_HUNDRED"));

                // Notes is the only optional string with a minimum above one. A non-empty value
                // shorter than the minimum fails with ERR_MSG_MIN_LENGTH_TEN, while null or ""
                // skips the rule.
                When(p => !string.IsNullOrEmpty(p.Notes), () => RuleFor(p => p.Notes)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(IsLengthMinTen).WithMessage("ERR_MSG_MIN_LENGTH_TEN")
                    .Must(IsLengthMaxTwoFifty).WithMessage("ERR_MSG_MAX_LENGTH_TWO_FIFTY"));

                When(p => !string.IsNullOrEmpty(p.ConnectedAsset), () => RuleFor(p => p.ConnectedAsset)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(IsValidGuid).WithMessage("ERR_MSG_INVALID_ID"));

                When(p => !double.IsNaN(p.PaidTillNow), () => RuleFor(p => p.PaidTillNow)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(IsValueMinMinusEightDigit).WithMessage("ERR_MSG_MIN_VALUE_MINUS_EIGHT_DIGIT")
                    .Must(IsValueMaxEighteenDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHTEEN_DIGIT"));

                When(p => !double.IsNaN(p.AmountLeft), () => RuleFor(p => p.AmountLeft)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(IsValueMinMinusEightDigit).WithMessage("ERR_MSG_MIN_VALUE_MINUS_EIGHT_DIGIT")
                    .Must(IsValueMaxEighteenDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHTEEN_DIGIT"));

                // DownPayment, ValueOfTradeIn and ResidualValue share this pairing:
                // IsPositiveValue reports ERR_MSG_MINIMUM_VALUE_ZERO, then the eight-digit maximum
                // is checked.
                When(p => !double.IsNaN(p.DownPayment), () => RuleFor(p => p.DownPayment)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO")
                    .Must(IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT"));

                When(p => !double.IsNaN(p.ValueOfTradeIn), () => RuleFor(p => p.ValueOfTradeIn)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO")
                    .Must(IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT"));

                When(p => !string.IsNullOrEmpty(p.Collateral), () => RuleFor(p => p.Collateral)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                    .Must(IsLengthMaxThirty).WithMessage("ERR_MSG_MAX_LENGTH_THIRTY"));

                When(p => !double.IsNaN(p.ResidualValue), () => RuleFor(p => p.ResidualValue)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO")
                    .Must(IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT"));

                When(p => !double.IsNaN(p.MoneyFactor), () => RuleFor(p => p.MoneyFactor)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(IsValueMinMinusEightDigit).WithMessage("ERR_MSG_MIN_VALUE_MINUS_EIGHT_DIGIT")
                    .Must(IsValueMaxEighteenDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHTEEN_DIGIT"));

                // InterestOnlyPeriod pairs an integer check with IsValueMaxOneHundred, so its
                // ceiling differs from Term's eight-digit one.
                When(p => !double.IsNaN(p.InterestOnlyPeriod), () => RuleFor(p => p.InterestOnlyPeriod)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(IsPositiveIntValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO")
                    .Must(IsValueMaxOneHundred).WithMessage("ERR_MSG_MAXIMUM_VALUE_ONE_HUNDRED"));

                When(p => !double.IsNaN(p.AmountPayableAfterIOPeriod), () => RuleFor(p => p.AmountPayableAfterIOPeriod)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(IsValueMinMinusEightDigit).WithMessage("ERR_MSG_MIN_VALUE_MINUS_EIGHT_DIGIT")
                    .Must(IsValueMaxEighteenDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHTEEN_DIGIT"));

                When(p => !string.IsNullOrEmpty(p.ProductPartnerDescription), () => RuleFor(p => p.ProductPartnerDescription)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                    .Must(IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY"));

                // RemainingAmount has only a lower-bound check, so when it is not NaN no upper
                // limit is applied to it.
                When(p => !double.IsNaN(p.RemainingAmount), () => RuleFor(p => p.RemainingAmount)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO"));
            });

        }

        /// <summary>
        /// Returns true whenever the stored SecurityContext has a non-null UserId and ignores both
        /// arguments. Its (entity, string) signature matches a two-argument Must predicate.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2) => siteToken.UserId != null;

        /// <summary>
        /// Runs every rule registered in the constructor against the entity and returns the
        /// collected failures in a ValidationResult. Each failure carries one of the ERR_MSG_ keys
        /// above.
        /// </summary>
        public override ValidationResult IsSatisfiedby(Loan entity)
            => Validate(entity);
    }
}
