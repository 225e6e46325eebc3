/*
 * Validates an Investment entity with FluentValidation rules that are all registered once, in the
 * constructor, and run when IsSatisfiedby calls Validate. Every rule sits inside a single When
 * block that fires only for objects whose runtime type is exactly Investment. Most rules chain two
 * checks under CascadeMode.StopOnFirstFailure, so each property reports at most one error. A
 * trailing When skips a whole chain for NaN numbers, null or empty strings, null arrays and dates
 * without a value, while Title and CurrentValue have no condition and are checked on every call.
 */
namespace TagValidators.TagBasedValidators.OBTADEX
{
    using FluentValidation;
    using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.LorraNo;
    using Dalsalix.Ecap.Entity;
    using Dalsalix.Ecap.Infrastructure;
    using Dalsalix.Ecap.TagValidator;
    using TagValidators.MigratedFromWorkflow;

    /// <summary>
    /// The investment data validator.
    /// </summary>
    public class IsAInvestment : ITagSpecificValidator<Investment>
    {
        /// <summary>
        /// The content validation repository.
        /// </summary>
        private readonly IValidationRepository validationRepository;

        /// <summary>
        /// The logger.
        /// </summary>
        private readonly ISimpleLogger ecapLogger;
        /// <summary>
        /// Security context passed in by the caller; IsLoginUser reads its UserId.
        /// </summary>
        private readonly SecurityContext siteToken;

        /// <summary>
        /// Initializes a new instance of the <see cref="IsAInvestment" /> class.
        /// </summary>
        /// <param name="validationRepository">The validation repository.</param>
        /// <param name="ecapLogger">The ecap logger.</param>
        /// <param name="siteToken">The security context.</param>
        public IsAInvestment(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            // The constructor only stores its three dependencies here and builds the rule set
            // below; none of the predicates in the rules take these fields.
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // The test compares exact runtime types, so an instance of a class derived from
            // Investment skips every rule below and validates with no errors, even though it is an
            // Investment.
            this.When(model => model.GetType() == typeof(Investment), () =>
            {
                 // StopOnFirstFailure makes the second Must run only if the first passed, so an
                 // Amount can raise ERR_MSG_MIN_VALUE_MINUS_EIGHT_DIGIT or
                 // ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT but never both; a trailing When in
                 // FluentValidation gates every check before it, so a NaN Amount is not checked at
                 // all.
                 RuleFor(p => p.Amount).Cascade(CascadeMode.StopOnFirstFailure)
                   .Must(ValidatorHelpers.IsValueMinMinusEightDigit).WithMessage("ERR_MSG_MIN_VALUE_MINUS_EIGHT_DIGIT")
                   .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT")
                   .When(p => !double.IsNaN(p.Amount));

        // Status goes through double.IsNaN, so its gate works like the other numeric fields; its
        // lower bound uses IsPositiveIntValue but is reported with the ERR_MSG_MINIMUM_VALUE_ONE
        // key.
        RuleFor(p => p.Status).Cascade(CascadeMode.StopOnFirstFailure)
                   .Must(ValidatorHelpers.IsPositiveIntValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ONE")
                   .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT")
                   .When(p => !double.IsNaN(p.Status));

        // No When here, so Title is checked on every call: IsValid runs first and yields
        // ERR_MSG_REQUIRED, and only a value that passes it reaches the two length checks, which
        // run in that order.
        RuleFor(p => p.Title).Cascade(CascadeMode.StopOnFirstFailure)
                   .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                   .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                   .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");

        // BookValue uses IsValueMinOne (key ERR_MSG_MINIMUM_VALUE_ONE) rather than the
        // IsPositiveValue check most numeric fields use, and NaN skips it.
        RuleFor(p => p.BookValue).Cascade(CascadeMode.StopOnFirstFailure)
                   .Must(ValidatorHelpers.IsValueMinOne).WithMessage("ERR_MSG_MINIMUM_VALUE_ONE")
                   .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT")
                   .When(p => !double.IsNaN(p.BookValue));

        // Like Title, CurrentValue has no gating condition, so NaN or any other value always
        // reaches IsValid first; ERR_MSG_REQUIRED therefore takes priority over the range
        // messages.
        RuleFor(p => p.CurrentValue).Cascade(CascadeMode.StopOnFirstFailure)
                   .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                   .Must(ValidatorHelpers.IsValueMinOne).WithMessage("ERR_MSG_MINIMUM_VALUE_ONE")
                   .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT");

        // PersonId is optional: null or empty skips the check, and any other string must pass
        // IsValidGuid or yield ERR_MSG_INVALID_ID.
        RuleFor(p => p.PersonId).Cascade(CascadeMode.StopOnFirstFailure)
                   .Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_INVALID_ID")
                   .When(p => !string.IsNullOrEmpty(p.PersonId));

        // This rule and the ones after it for dividends, performance, charges, Aga, AverageYield
        // and NetEarning follow one pattern: NaN skips, then IsPositiveValue (key
        // ERR_MSG_MINIMUM_VALUE_ZERO), then IsValueMaxEightDigit, stopping at the first failure.
        RuleFor(p => p.EstimatedAnnualDividend).Cascade(CascadeMode.StopOnFirstFailure)
                   .Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO")
                   .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT")
                   .When(p => !double.IsNaN(p.EstimatedAnnualDividend));

        RuleFor(p => p.DividendEarnedTillNow).Cascade(CascadeMode.StopOnFirstFailure)
                   .Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO")
                   .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT")
                   .When(p => !double.IsNaN(p.DividendEarnedTillNow));

        // Null skips the rule; DividendAddedDate uses IsValidDateTime, while the other two date
        // rules use IsValidDate.
        RuleFor(p => p.DividendAddedDate).Cascade(CascadeMode.StopOnFirstFailure)
                   .Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_VALID_DATE")
                   .When(p => p.DividendAddedDate.HasValue);

        // Same key ERR_MSG_VALID_DATE as DividendAddedDate, but checked with IsValidDate; null
        // skips.
        RuleFor(p => p.MarketValueUpdatedDate).Cascade(CascadeMode.StopOnFirstFailure)
                   .Must(ValidatorHelpers.IsValidDate).WithMessage("ERR_MSG_VALID_DATE")
                   .When(p => p.MarketValueUpdatedDate.HasValue);

        // Notes is optional, but once it is non-empty the minimum-length check runs first, so a
        // non-empty note fails if it does not pass IsLengthMinTen, even though an empty note
        // passes.
        RuleFor(p => p.Notes).Cascade(CascadeMode.StopOnFirstFailure)
                   .Must(ValidatorHelpers.IsLengthMinTen).WithMessage("ERR_MSG_MIN_LENGTH_TEN")
                   .Must(ValidatorHelpers.IsLengthMaxTwoFifty).WithMessage("ERR_MSG_MAX_LENGTH_TWO_FIFTY")
                   .When(p => !string.IsNullOrEmpty(p.Notes));

        RuleFor(p => p.PerformanceFiveYear).Cascade(CascadeMode.StopOnFirstFailure)
                   .Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO")
                   .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT")
                   .When(p => !double.IsNaN(p.PerformanceFiveYear));

        RuleFor(p => p.PerformanceThreeYear).Cascade(CascadeMode.StopOnFirstFailure)
                   .Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO")
                   .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT")
                   .When(p => !double.IsNaN(p.PerformanceThreeYear));
        
        RuleFor(p => p.PerformanceOneYear).Cascade(CascadeMode.StopOnFirstFailure)
                   .Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO")
                   .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT")
                   .When(p => !double.IsNaN(p.PerformanceOneYear));

        RuleFor(p => p.PerformanceSixMonth).Cascade(CascadeMode.StopOnFirstFailure)
                   .Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO")
                   .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT")
                   .When(p => !double.IsNaN(p.PerformanceSixMonth));

        RuleFor(p => p.PerformanceThreeMonth).Cascade(CascadeMode.StopOnFirstFailure)
                   .Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO")
                   .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT")
                   .When(p => !double.IsNaN(p.PerformanceThreeMonth));

        RuleFor(p => p.PerformanceOneMonth).Cascade(CascadeMode.StopOnFirstFailure)
                   .Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO")
                   .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT")
                   .When(p => !double.IsNaN(p.PerformanceOneMonth));

        RuleFor(p => p.EntryCharge).Cascade(CascadeMode.StopOnFirstFailure)
                   .Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO")
                   .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT")
                   .When(p => !double.IsNaN(p.EntryCharge));

        RuleFor(p => p.ExitCharge).Cascade(CascadeMode.StopOnFirstFailure)
                   .Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO")
                   .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT")
                   .When(p => !double.IsNaN(p.ExitCharge));

        RuleFor(p => p.OngoingCharge).Cascade(CascadeMode.StopOnFirstFailure)
                   .Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO")
                   .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT")
                   .When(p => !double.IsNaN(p.OngoingCharge));

        RuleFor(p => p.AnnualCharge).Cascade(CascadeMode.StopOnFirstFailure)
                   .Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO")
                   .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT")
                   .When(p => !double.IsNaN(p.AnnualCharge));

        RuleFor(p => p.NetExpenseRatio).Cascade(CascadeMode.StopOnFirstFailure)
                   .Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO")
                   .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT")
                   .When(p => !double.IsNaN(p.NetExpenseRatio));

        RuleFor(p => p.Aga).Cascade(CascadeMode.StopOnFirstFailure)
                   .Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO")
                   .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT")
                   .When(p => !double.IsNaN(p.Aga));

        // InvestmentStartDate reports ERR_MSG_INVALID_DATE, a different key from the
        // ERR_MSG_VALID_DATE used by the other two date rules; null skips.
        RuleFor(p => p.InvestmentStartDate).Cascade(CascadeMode.StopOnFirstFailure)
                   .Must(ValidatorHelpers.IsValidDate).WithMessage("ERR_MSG_INVALID_DATE")
                   .When(p => p.InvestmentStartDate.HasValue);

        RuleFor(p => p.AverageYield).Cascade(CascadeMode.StopOnFirstFailure)
                   .Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO")
                   .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT")
                   .When(p => !double.IsNaN(p.AverageYield));

        RuleFor(p => p.NetEarning).Cascade(CascadeMode.StopOnFirstFailure)
                   .Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO")
                   .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT")
                   .When(p => !double.IsNaN(p.NetEarning));

        // Only a non-null ParticipatingFund is checked: IsValidArray first (ERR_MSG_ARRAY), and
        // IsValidStringArray (ERR_MSG_STRING_ARRAY) only if that passes.
        RuleFor(p => p.ParticipatingFund).Cascade(CascadeMode.StopOnFirstFailure)
                   .Must(ValidatorHelpers.IsValidArray).WithMessage("ERR_MSG_ARRAY")
                   .Must(ValidatorHelpers.IsValidStringArray).WithMessage("ERR_MSG_STRING_ARRAY")
                   .When(p => p.ParticipatingFund != null);

        // Same two-step array check as ParticipatingFund; a null InvestmentIndustry produces no
        // error.
        RuleFor(p => p.InvestmentIndustry).Cascade(CascadeMode.StopOnFirstFailure)
                   .Must(ValidatorHelpers.IsValidArray).WithMessage("ERR_MSG_ARRAY")
                   .Must(ValidatorHelpers.IsValidStringArray).WithMessage("ERR_MSG_STRING_ARRAY")
                   .When(p => p.InvestmentIndustry != null);

        // This and the string rules down to ProductPartnerDescription are optional: null or empty
        // skips them, and a non-empty value goes through IsLengthMinOne and then IsLengthMaxFifty.
        RuleFor(p => p.PortfolioType).Cascade(CascadeMode.StopOnFirstFailure)
                   .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                   .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY")
                   .When(p => !string.IsNullOrEmpty(p.PortfolioType));

        RuleFor(p => p.ProviderName).Cascade(CascadeMode.StopOnFirstFailure)
                   .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                   .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY")
                   .When(p => !string.IsNullOrEmpty(p.ProviderName));

        RuleFor(p => p.ManagerName).Cascade(CascadeMode.StopOnFirstFailure)
                   .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                   .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY")
                   .When(p => !string.IsNullOrEmpty(p.ManagerName));

        RuleFor(p => p.ManagerNumber).Cascade(CascadeMode.StopOnFirstFailure)
                   .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                   .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY")
                   .When(p => !string.IsNullOrEmpty(p.ManagerNumber));

        RuleFor(p => p.AccountName).Cascade(CascadeMode.StopOnFirstFailure)
                   .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                   .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY")
                   .When(p => !string.IsNullOrEmpty(p.AccountName));

        RuleFor(p => p.AccountNumber).Cascade(CascadeMode.StopOnFirstFailure)
                   .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                   .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY")
                   .When(p => !string.IsNullOrEmpty(p.AccountNumber));

        RuleFor(p => p.IsinNumber).Cascade(CascadeMode.StopOnFirstFailure)
                   .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                   .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY")
                   .When(p => !string.IsNullOrEmpty(p.IsinNumber));

        RuleFor(p => p.WknNumber).Cascade(CascadeMode.StopOnFirstFailure)
                   .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                   .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY")
                   .When(p => !string.IsNullOrEmpty(p.WknNumber));

        // Last rule inside the type-gated block; any rule added after it but outside the When
        // lambda would also run for derived types.
        RuleFor(p => p.ProductPartnerDescription).Cascade(CascadeMode.StopOnFirstFailure)
                   .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                   .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY")
                   .When(p => !string.IsNullOrEmpty(p.ProductPartnerDescription));


            });
        }
        /// <summary>
        /// Returns true only when the stored security context has a non-null UserId; the parameters
        /// are ignored, and the (entity, string) shape fits a FluentValidation Must predicate on a
        /// string property.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null;
        }

        /// <summary>
        /// Gets a value indicating whether is satisfiedby.
        /// </summary>
        /// <param name="entity">The entity.</param>
        /// <returns>
        /// The <see cref="bool" />.
        /// </returns>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Investment entity)
        {
            // Runs every rule registered in the constructor against the entity and returns the
            // ValidationResult unchanged, errors and message keys included.
            return this.Validate(entity);
        }
    }
}
