/*
 * Validates an Insure entity with FluentValidation rules. The constructor stores its dependencies
 * and registers one conditional block that builds all the property rules. IsSatisfiedby runs that
 * rule set through Validate and returns the collected failures. Title and PremiumAmount are
 * checked on every call, while the other properties are checked only when they hold a value. Each
 * property's chain stops at its first failed check, so a property yields at most one message key.
 */
using FluentValidation;
using Dalsalix.Ecap.TagValidator;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.OBTADEX;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.Infrastructure;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators.TagBasedValidators.OBTADEX
{
    /// <summary>
    /// The When, RuleFor and Validate calls below come from this validator's base class.
    /// </summary>
    public class IsAInsure : ITagSpecificValidator<Insure>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public IsAInsure(IValidationRepository validationRepository, ISimpleLogger ecapLogger,
            SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
            // When runs DefineInsureRules at once and attaches this type test to every rule it
            // creates. The test compares exact runtime types, so an instance of a class derived
            // from Insure skips all these rules and gets no errors from them.
            When(model => model.GetType() == typeof(Insure), DefineInsureRules);
        }

        /// <summary>
        /// The result depends only on the security context given to the constructor; neither
        /// argument is read.
        /// </summary>
        bool IsLoginUser(EntityBase entity, string propertyValue)
        {
            return siteToken.UserId != null;
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Insure entity)
        {
            // Returns the outcome of every rule registered in the constructor: one failure per
            // property that broke a check, and a valid result when none did.
            return Validate(entity);
        }

        private void DefineInsureRules()
        {
            // Title is required. A value failing IsValid reports ERR_MSG_REQUIRED, and
            // StopOnFirstFailure keeps the two length checks from running on it.
            RuleFor(p => p.Title).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE").Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");
            // Optional strings are guarded by IsNullOrEmpty, so null and empty both skip their
            // rules, and the min-length check only ever sees non-empty text.
            When(p => !string.IsNullOrEmpty(p.ContractNumber), () => RuleFor(p => p.ContractNumber).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE").Must(ValidatorHelpers.IsLengthMaxThirty).WithMessage("ERR_MSG_MAX_LENGTH_THIRTY"));
            // Nullable dates are validated only when HasValue is true, so a null StartDate adds no
            // error.
            When(p => p.StartDate.HasValue, () => RuleFor(p => p.StartDate).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_INVALID_DATE"));
            When(p => p.EndDate.HasValue, () => RuleFor(p => p.EndDate).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_INVALID_DATE"));
            // NaN marks an absent number here. Any other value goes through the positive check and
            // then the upper bound.
            When(p => !double.IsNaN(p.MaturityBenefits), () => RuleFor(p => p.MaturityBenefits).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO").Must(ValidatorHelpers.IsValueMaxSixDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_SIX_DIGIT"));
            When(p => !string.IsNullOrEmpty(p.PremiumFrequency), () => RuleFor(p => p.PremiumFrequency).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE").Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY"));
            // PremiumAmount has no presence guard, so it is validated on every call.
            RuleFor(p => p.PremiumAmount).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsValueMinTen).WithMessage("ERR_MSG_MINIMUM_VALUE_TEN").Must(ValidatorHelpers.IsValueMaxSixDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_SIX_DIGIT");
            When(p => !string.IsNullOrEmpty(p.Provider), () => RuleFor(p => p.Provider).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE").Must(ValidatorHelpers.IsLengthMaxThirty).WithMessage("ERR_MSG_MAX_LENGTH_THIRTY"));
            When(p => !string.IsNullOrEmpty(p.Source), () => RuleFor(p => p.Source).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE").Must(ValidatorHelpers.IsLengthMaxThirty).WithMessage("ERR_MSG_MAX_LENGTH_THIRTY"));
            // Reference fields get a single GUID-format check once they are non-empty.
            When(p => !string.IsNullOrEmpty(p.ConnectedAsset), () => RuleFor(p => p.ConnectedAsset).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_INVALID_ID"));
            When(p => !string.IsNullOrEmpty(p.PersonId), () => RuleFor(p => p.PersonId).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_INVALID_ID"));
            When(p => !string.IsNullOrEmpty(p.Term), () => RuleFor(p => p.Term).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE").Must(ValidatorHelpers.IsLengthMaxThirty).WithMessage("ERR_MSG_MAX_LENGTH_THIRTY"));
            // Notes has a higher floor: a five-character note fails IsLengthMinTen, reports
            // ERR_MSG_MIN_LENGTH_TEN, and never reaches the maximum check.
            When(p => !string.IsNullOrEmpty(p.Notes), () => RuleFor(p => p.Notes).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsLengthMinTen).WithMessage("ERR_MSG_MIN_LENGTH_TEN").Must(ValidatorHelpers.IsLengthMaxTwoFifty).WithMessage("ERR_MSG_MAX_LENGTH_TWO_FIFTY"));
            When(p => !double.IsNaN(p.PaidTillDate), () => RuleFor(p => p.PaidTillDate).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO").Must(ValidatorHelpers.IsValueMaxEighteenDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHTEEN_DIGIT"));
            When(p => p.PaymentDate.HasValue, () => RuleFor(p => p.PaymentDate).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_INVALID_DATE"));
            When(p => !string.IsNullOrEmpty(p.ProductPartnerDescription), () => RuleFor(p => p.ProductPartnerDescription).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE").Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY"));
            When(p => !string.IsNullOrEmpty(p.Vunr), () => RuleFor(p => p.Vunr).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE").Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY"));
            When(p => !string.IsNullOrEmpty(p.Status), () => RuleFor(p => p.Status).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE").Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY"));
            // GrossPremium and NetPremium follow the NaN-guarded pattern of MaturityBenefits but
            // use IsValueMaxEightDigit as the upper bound.
            When(p => !double.IsNaN(p.GrossPremium), () => RuleFor(p => p.GrossPremium).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO").Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_SIX_DIGIT"));
            When(p => !double.IsNaN(p.NetPremium), () => RuleFor(p => p.NetPremium).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO").Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_SIX_DIGIT"));
        }
    }
}
