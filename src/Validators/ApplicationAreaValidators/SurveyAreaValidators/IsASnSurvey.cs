/*
 * Validates a survey entity by registering FluentValidation rules once in the constructor and
 * running them all when IsSatisfiedby is called. Every rule sits under one outer condition that
 * the runtime type is exactly SnSurvey. Inside it, PersonId and SurveyType are always checked,
 * while every other field is checked only when it holds a value: not NaN for numbers, not null or
 * empty for strings, not null for dates and arrays. Each rule chain stops at its first failing
 * check, so a property adds at most one error. That error's message is an ERR_MSG_ key rather than
 * readable text.
 */
using FluentValidation;
using Dalsalix.Ecap.Entities.PrimaryEntities.OBTADEX;
using Dalsalix.Ecap.GraphQL.Entity;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;

namespace TagValidators
{
    /// <summary>
    /// Plugs into the tag-validator contract for SnSurvey. IsSatisfiedby overrides a member
    /// inherited through ITagSpecificValidator, and the unqualified When, RuleFor and Validate
    /// calls come from the same base, so the rule builder and the entry point share one set of
    /// registered rules.
    /// </summary>
    public class IsASnSurvey : ITagSpecificValidator<SnSurvey>
    {
        private readonly IValidationRepository validationRepository;
        /// <summary>
        /// Gives access to the caller's security context. Only IsLoginUser reads it, and it asks
        /// for the context on each call rather than keeping a copy, so the answer follows whoever
        /// is current when validation runs.
        /// </summary>
        private readonly ISecurityContextProvider siteToken;

        /// <summary>
        /// The constructor does all rule registration, once per instance. The lambdas passed to
        /// When and Must are stored here and only run later, inside Validate. Rules run in the
        /// order they are registered, so the order of the blocks below is also the order in which
        /// their errors show up in the result.
        /// </summary>
        public IsASnSurvey(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;

            // This compares the exact runtime type, not whether the type can be assigned to
            // SnSurvey. An instance of a class derived from SnSurvey fails the test, skips every
            // rule below and so validates with no errors. Every rule registered inside this lambda
            // inherits the condition, and each nested When adds its own condition on top, so both
            // must hold.
            When(model => model.GetType() == typeof(SnSurvey), () =>
            {
                // PersonId is required and has no guard. StopOnFirstFailure runs IsValid, then
                // IsString, then IsValidGuid, and halts at the first false. For example, a value
                // that IsValid rejects yields only ERR_MSG_REQUIRED and the later two checks never
                // run. A value that passes the first two but is rejected by IsValidGuid yields
                // only ERR_MSG_GUID_STRING.
                RuleFor(p => p.PersonId).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                    .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                    .Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_GUID_STRING");
                // SurveyType is the other field checked on every call. Trace: if IsLengthMinTwo
                // returns false, ERR_MSG_MIN_LENGTH_TWO becomes the only error for this property
                // and IsLengthMaxTwenty is skipped. The caller receives the key, not a sentence.
                RuleFor(p => p.SurveyType).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                    .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                    .Must(ValidatorHelpers.IsLengthMinTwo).WithMessage("ERR_MSG_MIN_LENGTH_TWO")
                    .Must(ValidatorHelpers.IsLengthMaxTwenty).WithMessage("ERR_MSG_MAX_LENGTH_TWENTY");

                //Number
                When(p => !double.IsNaN(p.PenSecRetireIncomeAmount), () =>
                {
                    // NaN marks a double field as not given. The guard above skips this chain for
                    // NaN, so a NaN amount adds no error, while 0 or a negative number still
                    // reaches IsPositiveValue. The same two-step amount chain, with positivity
                    // first and the eight-digit ceiling second, is repeated for every money figure
                    // below.
                    RuleFor(p => p.PenSecRetireIncomeAmount).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO")
                    .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT");
                });
                When(p => !double.IsNaN((double)p.PenSecRetireAge), () =>
                {
                    // The order of checks sets which error wins. IsValidInt comes first, so a
                    // value it rejects reports ERR_MSG_INT and neither the sign check nor the
                    // ceiling is looked at. Only a value accepted as an integer can produce
                    // ERR_MSG_POSITIVE_NUMBER or ERR_MSG_MAX_ONE_FIFTY.
                    RuleFor(p => p.PenSecRetireAge).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValidInt).WithMessage("ERR_MSG_INT")
                    .Must(ValidatorHelpers.IsPositiveIntValue).WithMessage("ERR_MSG_POSITIVE_NUMBER")
                    .Must(ValidatorHelpers.IsValueIntMaxOneFifty).WithMessage("ERR_MSG_MAX_ONE_FIFTY");
                });
                // Duration uses a lower-bound helper, IsValueIntMinTwenty, where the age above
                // uses the positivity check, then applies the same upper bound. The possible
                // errors, in order of precedence, are ERR_MSG_INT, ERR_MSG_MIN_TWENTY and
                // ERR_MSG_MAX_ONE_FIFTY.
                When(p => !double.IsNaN((double)p.PenSecRetireDuration), () =>
                {
                    RuleFor(p => p.PenSecRetireDuration).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValidInt).WithMessage("ERR_MSG_INT")
                    .Must(ValidatorHelpers.IsValueIntMinTwenty).WithMessage("ERR_MSG_MIN_TWENTY")
                    .Must(ValidatorHelpers.IsValueIntMaxOneFifty).WithMessage("ERR_MSG_MAX_ONE_FIFTY");
                });
                // Monthly income and monthly pension use the retire-income chain unchanged. A
                // value that fails both the positivity and the ceiling check reports only
                // ERR_MSG_MINIMUM_VALUE_ZERO, because the chain stops at the first failure.
                When(p => !double.IsNaN(p.PenSecMonthlyIncome), () =>
                {
                    RuleFor(p => p.PenSecMonthlyIncome).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO")
                    .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT");
                });
                When(p => !double.IsNaN(p.PenSecMonthlyPension), () =>
                {
                    RuleFor(p => p.PenSecMonthlyPension).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO")
                    .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT");
                });


                // String fields use string.IsNullOrEmpty as their presence test, so both null and
                // "" skip the chain and are accepted without error. A non-empty value goes through
                // IsString first and then the minimum and maximum length helpers, so the length
                // bounds only apply to values that are present.
                When(p => !string.IsNullOrEmpty(p.FinSecChildStudyName), () =>
                {
                    RuleFor(p => p.FinSecChildStudyName).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                    .Must(ValidatorHelpers.IsLengthMinFour).WithMessage("ERR_MSG_MIN_LENGTH_FOUR")
                    .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");
                });
                // Implementation dates in this group are strings checked for being a string and
                // for an exact length through IsLengthEquelFour. No parsing as a date happens in
                // this chain.
                When(p => !string.IsNullOrEmpty(p.FinSecChildStudyImplementationDate), () =>
                {
                    RuleFor(p => p.FinSecChildStudyImplementationDate).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                    .Must(ValidatorHelpers.IsLengthEquelFour).WithMessage("ERR_MSG_LENGTH_EQUAL_FOUR");
                });
                // Each guard in a group tests only its own property. A NaN amount here therefore
                // leaves the child-study name, date and method to be validated independently, and
                // the reverse holds too.
                When(p => !double.IsNaN(p.FinSecChildStudyAmountRequired), () =>
                {
                    RuleFor(p => p.FinSecChildStudyAmountRequired).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO")
                    .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT");
                });
                When(p => !string.IsNullOrEmpty(p.FinSecChildStudyCurrentFinMethod), () =>
                {
                    RuleFor(p => p.FinSecChildStudyCurrentFinMethod).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                    .Must(ValidatorHelpers.IsLengthMinFour).WithMessage("ERR_MSG_MIN_LENGTH_FOUR")
                    .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");
                });
                // The initial-life block repeats the child-study shape field for field: a name, a
                // support form, an exact-length date string, a NaN-guarded amount and a financing
                // method. A rule change made to one block has to be repeated in the other if the
                // two are to stay aligned.
                When(p => !string.IsNullOrEmpty(p.FinSecChildInitailLifeName), () =>
                {
                    RuleFor(p => p.FinSecChildInitailLifeName).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                    .Must(ValidatorHelpers.IsLengthMinFour).WithMessage("ERR_MSG_MIN_LENGTH_FOUR")
                    .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");
                });
                When(p => !string.IsNullOrEmpty(p.FinSecChildInitailLifeSupportForm), () =>
                {
                    RuleFor(p => p.FinSecChildInitailLifeSupportForm).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                    .Must(ValidatorHelpers.IsLengthMinFour).WithMessage("ERR_MSG_MIN_LENGTH_FOUR")
                    .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");
                });
                When(p => !string.IsNullOrEmpty(p.FinSecChildInitailLifeImplementationDate), () =>
                {
                    RuleFor(p => p.FinSecChildInitailLifeImplementationDate).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                    .Must(ValidatorHelpers.IsLengthEquelFour).WithMessage("ERR_MSG_LENGTH_EQUAL_FOUR");
                });
                When(p => !double.IsNaN(p.FinSecChildInitailLifeAmountRequired), () =>
                {
                    RuleFor(p => p.FinSecChildInitailLifeAmountRequired).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO")
                    .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT");
                });
                When(p => !string.IsNullOrEmpty(p.FinSecChildInitailLifeCurrentFinMethod), () =>
                {
                    RuleFor(p => p.FinSecChildInitailLifeCurrentFinMethod).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                    .Must(ValidatorHelpers.IsLengthMinFour).WithMessage("ERR_MSG_MIN_LENGTH_FOUR")
                    .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");
                });
                // Because the guard already drops empty strings, IsLengthMinOne only ever sees
                // values with at least one character. Its ERR_MSG_MIN_LENGTH_ONE key cannot be
                // produced through this rule.
                When(p => !string.IsNullOrEmpty(p.FinSecVehicleType), () =>
                {
                    RuleFor(p => p.FinSecVehicleType).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                    .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                    .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");
                });
                // Date-time fields use a plain null test as their guard, so they are optional.
                // When a value is set, the single IsValidDateTime check decides the result, and
                // StopOnFirstFailure has no further check to stop.
                When(p => p.FinSecVehicleRealizationDate != null, () =>
                {
                    RuleFor(p => p.FinSecVehicleRealizationDate).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_VALID_DATE");
                });
                When(p => !double.IsNaN(p.FinSecVehiclePrice), () =>
                {
                    RuleFor(p => p.FinSecVehiclePrice).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO")
                    .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT");
                });
                // Ownership accepts values as short as one character, through IsLengthMinOne,
                // while most free-text fields here start at IsLengthMinFour.
                When(p => !string.IsNullOrEmpty(p.FinSecVehicleOwnership), () =>
                {
                    RuleFor(p => p.FinSecVehicleOwnership).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                    .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                    .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");
                });
                // Own resources and foreign sources are each range-checked on their own. No rule
                // in this validator compares them with each other or with FinSecVehiclePrice.
                When(p => !double.IsNaN(p.FinSecVehicleOwnResources), () =>
                {
                    RuleFor(p => p.FinSecVehicleOwnResources).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO")
                    .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT");
                });
                When(p => !double.IsNaN(p.FinSecVehicleForeignSources), () =>
                {
                    RuleFor(p => p.FinSecVehicleForeignSources).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO")
                    .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT");
                });
                // The maturity length is checked as a whole number before its sign and ceiling.
                // Its ceiling is the larger integer helper IsValueIntMaxOneThousand, the same one
                // used for the monthly health count.
                When(p => !double.IsNaN(p.FinSecVehicleMaturityLen), () =>
                {
                    RuleFor(p => p.FinSecVehicleMaturityLen).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValidInt).WithMessage("ERR_MSG_INT")
                    .Must(ValidatorHelpers.IsPositiveIntValue).WithMessage("ERR_MSG_POSITIVE_NUMBER")
                    .Must(ValidatorHelpers.IsValueIntMaxOneThousand).WithMessage("ERR_MSG_MAX_ONE_THOUSAND");
                });
                When(p => !double.IsNaN(p.FinSecVehicleEMI), () =>
                {
                    RuleFor(p => p.FinSecVehicleEMI).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO")
                    .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT");
                });
                // Array fields are guarded by a null test only, so an empty array still enters the
                // chain. IsValidArray runs first, and a value it rejects reports ERR_MSG_ARRAY and
                // skips the element-length helpers, which run in min-then-max order.
                When(p => p.FinSecDreamIntention != null, () =>
                {
                    RuleFor(p => p.FinSecDreamIntention).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValidArray).WithMessage("ERR_MSG_ARRAY")
                    .Must(ValidatorHelpers.IsValidStringArray_MinLenFour).WithMessage("ERR_MSG_STRING_ARRAY_MIN_LENGTH_FOUR")
                    .Must(ValidatorHelpers.IsValidStringArray_MaxLenFifty).WithMessage("ERR_MSG_STRING_ARRAY_MAX_LENGTH_FIFTY");
                });
                // The dream dates are checked as an array of strings against an exact-length
                // helper, the array counterpart of IsLengthEquelFour used on the single date
                // strings elsewhere.
                When(p => p.FinSecDreamImplementationDate != null, () =>
                {
                    RuleFor(p => p.FinSecDreamImplementationDate).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValidArray).WithMessage("ERR_MSG_ARRAY")
                    .Must(ValidatorHelpers.IsValidStringArray_LenFour).WithMessage("ERR_MSG_STRING_ARRAY_LENGTH_FOUR");
                });
                // The amount array uses double-array helpers in place of the string ones.
                // IsValidArray still runs first, then positivity, then the eight-digit ceiling, so
                // the precedence of errors matches the single-value amounts.
                When(p => p.FinSecDreamAmountRequired != null, () =>
                {
                    RuleFor(p => p.FinSecDreamAmountRequired).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValidArray).WithMessage("ERR_MSG_ARRAY")
                    .Must(ValidatorHelpers.IsValidDoubleArray_IsPositive).WithMessage("ERR_MSG_DOUBLE_ARRAY_MIN_POSITIVE")
                    .Must(ValidatorHelpers.IsValidDoubleArray_MaxValEightDigit).WithMessage("ERR_MSG_DOUBLE_ARRAY_MAX_VALUE_EIGHT_DIGIT");
                });
                // This has the same shape as FinSecDreamIntention but with the wider ceiling
                // helper, IsValidStringArray_MaxLenTwoFifty, and its matching error key.
                When(p => p.FinSecDreamCurrentFinMethod != null, () =>
                {
                    RuleFor(p => p.FinSecDreamCurrentFinMethod).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValidArray).WithMessage("ERR_MSG_ARRAY")
                    .Must(ValidatorHelpers.IsValidStringArray_MinLenFour).WithMessage("ERR_MSG_STRING_ARRAY_MIN_LENGTH_FOUR")
                    .Must(ValidatorHelpers.IsValidStringArray_MaxLenTwoFifty).WithMessage("ERR_MSG_STRING_ARRAY_MAX_LENGTH_TWO_FIFTY");
                });
                // HouseFinRentalHomeRent is guarded as a string, unlike the NaN-guarded
                // house-finance figures around it, so it is checked for length rather than for a
                // numeric range.
                When(p => !string.IsNullOrEmpty(p.HouseFinRentalHomeRent), () =>
                {
                    RuleFor(p => p.HouseFinRentalHomeRent).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                    .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                    .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");
                });
                When(p => !double.IsNaN(p.HouseFinRentalHomeMarketValue), () =>
                {
                    RuleFor(p => p.HouseFinRentalHomeMarketValue).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO")
                    .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT");
                });
                // These house-finance date strings have only the exact-length check, without the
                // IsString step used on the FinSec date strings. A present value can therefore
                // fail only with ERR_MSG_LENGTH_EQUAL_FOUR.
                When(p => !string.IsNullOrEmpty(p.HouseFinBuyHomeDate), () =>
                {
                    RuleFor(p => p.HouseFinBuyHomeDate).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsLengthEquelFour).WithMessage("ERR_MSG_LENGTH_EQUAL_FOUR");
                });
                When(p => !double.IsNaN(p.HouseFinBuyHomeCost), () =>
                {
                    RuleFor(p => p.HouseFinBuyHomeCost).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO")
                    .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT");
                });
                // As with the vehicle figures, own fund and cost are each validated alone. No rule
                // here relates HouseFinBuyHomeOwnFund to HouseFinBuyHomeCost.
                When(p => !double.IsNaN(p.HouseFinBuyHomeOwnFund), () =>
                {
                    RuleFor(p => p.HouseFinBuyHomeOwnFund).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO")
                    .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT");
                });
                // The loan duration passes through the integer and positivity checks but is capped
                // with IsValueMaxEightDigit. That is the ceiling helper the money amounts use, not
                // one of the integer ceilings applied to ages and maturity.
                When(p => !double.IsNaN(p.HouseFinHomeLoanDuration), () =>
                {
                    RuleFor(p => p.HouseFinHomeLoanDuration).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValidInt).WithMessage("ERR_MSG_INT")
                    .Must(ValidatorHelpers.IsPositiveIntValue).WithMessage("ERR_MSG_POSITIVE_NUMBER")
                    .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT");
                });

                When(p => !double.IsNaN(p.HouseFinHomeLoanTotalEMI), () =>
                {
                    RuleFor(p => p.HouseFinHomeLoanTotalEMI).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO")
                    .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT");
                });
                // Renovation and new-property purchase repeat the buy-home pattern: an
                // exact-length date string, then a NaN-guarded cost and own fund, each with the
                // two-step amount chain.
                When(p => !string.IsNullOrEmpty(p.HouseFinRenovateHomeDate), () =>
                {
                    RuleFor(p => p.HouseFinRenovateHomeDate).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsLengthEquelFour).WithMessage("ERR_MSG_LENGTH_EQUAL_FOUR");
                });
                When(p => !double.IsNaN(p.HouseFinRenovateHomeCost), () =>
                {
                    RuleFor(p => p.HouseFinRenovateHomeCost).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO")
                    .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT");
                });
                When(p => !double.IsNaN(p.HouseFinRenovateHomeOwnFund), () =>
                {
                    RuleFor(p => p.HouseFinRenovateHomeOwnFund).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO")
                    .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT");
                });
                When(p => !string.IsNullOrEmpty(p.HouseFinBuyNewPropertyDate), () =>
                {
                    RuleFor(p => p.HouseFinBuyNewPropertyDate).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsLengthEquelFour).WithMessage("ERR_MSG_LENGTH_EQUAL_FOUR");
                });
                When(p => !double.IsNaN(p.HouseFinBuyNewPropertyCost), () =>
                {
                    RuleFor(p => p.HouseFinBuyNewPropertyCost).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO")
                    .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT");
                });
                When(p => !double.IsNaN(p.HouseFinBuyNewPropertyOwnFund), () =>
                {
                    RuleFor(p => p.HouseFinBuyNewPropertyOwnFund).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO")
                    .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT");
                });
                // The health questions pair an optional date-time, guarded against null, with an
                // optional description, guarded against empty. Each part is independent, so a
                // description with no time, or a time with no description, validates without
                // error.
                When(p => p.HealthQuesOneTime != null, () =>
                {
                    RuleFor(p => p.HealthQuesOneTime).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_VALID_DATE");
                });
                // Health descriptions allow longer text than the survey's short fields, from
                // IsLengthMinFour up to IsLengthMaxTwoFifty. A value that IsString accepts but
                // that is too short reports only ERR_MSG_MIN_LENGTH_FOUR.
                When(p => !string.IsNullOrEmpty(p.HealthQuesOneDescription), () =>
                {
                    RuleFor(p => p.HealthQuesOneDescription).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                    .Must(ValidatorHelpers.IsLengthMinFour).WithMessage("ERR_MSG_MIN_LENGTH_FOUR")
                    .Must(ValidatorHelpers.IsLengthMaxTwoFifty).WithMessage("ERR_MSG_MAX_LENGTH_TWO_FIFTY");
                });
                When(p => p.HealthQuesTwoTime != null, () =>
                {
                    RuleFor(p => p.HealthQuesTwoTime).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_VALID_DATE");
                });
                When(p => !string.IsNullOrEmpty(p.HealthQuesTwoDescription), () =>
                {
                    RuleFor(p => p.HealthQuesTwoDescription).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                    .Must(ValidatorHelpers.IsLengthMinFour).WithMessage("ERR_MSG_MIN_LENGTH_FOUR")
                    .Must(ValidatorHelpers.IsLengthMaxTwoFifty).WithMessage("ERR_MSG_MAX_LENGTH_TWO_FIFTY");
                });
                When(p => p.HealthQuesThreeTime != null, () =>
                {
                    RuleFor(p => p.HealthQuesThreeTime).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_VALID_DATE");
                });
                When(p => !string.IsNullOrEmpty(p.HealthQuesThreeDescription), () =>
                {
                    RuleFor(p => p.HealthQuesThreeDescription).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                    .Must(ValidatorHelpers.IsLengthMinFour).WithMessage("ERR_MSG_MIN_LENGTH_FOUR")
                    .Must(ValidatorHelpers.IsLengthMaxTwoFifty).WithMessage("ERR_MSG_MAX_LENGTH_TWO_FIFTY");
                });
                // Question four has a description and a duration string but no date-time rule. The
                // duration starts at IsLengthMinOne and is capped by IsLengthMaxTwenty rather than
                // the two-fifty ceiling used for the descriptions.
                When(p => !string.IsNullOrEmpty(p.HealthQuesFourDescription), () =>
                {
                    RuleFor(p => p.HealthQuesFourDescription).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                    .Must(ValidatorHelpers.IsLengthMinFour).WithMessage("ERR_MSG_MIN_LENGTH_FOUR")
                    .Must(ValidatorHelpers.IsLengthMaxTwoFifty).WithMessage("ERR_MSG_MAX_LENGTH_TWO_FIFTY");
                });
                When(p => !string.IsNullOrEmpty(p.HealthQuesFourDuration), () =>
                {
                    RuleFor(p => p.HealthQuesFourDuration).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                    .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                    .Must(ValidatorHelpers.IsLengthMaxTwenty).WithMessage("ERR_MSG_MAX_LENGTH_TWENTY");
                });
                When(p => p.HealthQuesFiveTime != null, () =>
                {
                    RuleFor(p => p.HealthQuesFiveTime).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_VALID_DATE");
                });
                When(p => !string.IsNullOrEmpty(p.HealthQuesFiveDescription), () =>
                {
                    RuleFor(p => p.HealthQuesFiveDescription).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                    .Must(ValidatorHelpers.IsLengthMinFour).WithMessage("ERR_MSG_MIN_LENGTH_FOUR")
                    .Must(ValidatorHelpers.IsLengthMaxTwoFifty).WithMessage("ERR_MSG_MAX_LENGTH_TWO_FIFTY");
                });
                When(p => p.HealthQuesSixTime != null, () =>
                {
                    RuleFor(p => p.HealthQuesSixTime).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_VALID_DATE");
                });
                When(p => !string.IsNullOrEmpty(p.HealthQuesSixDescription), () =>
                {
                    RuleFor(p => p.HealthQuesSixDescription).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                    .Must(ValidatorHelpers.IsLengthMinFour).WithMessage("ERR_MSG_MIN_LENGTH_FOUR")
                    .Must(ValidatorHelpers.IsLengthMaxTwoFifty).WithMessage("ERR_MSG_MAX_LENGTH_TWO_FIFTY");
                });
                When(p => p.HealthQuesSevenTime != null, () =>
                {
                    RuleFor(p => p.HealthQuesSevenTime).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_VALID_DATE");
                });
                When(p => !string.IsNullOrEmpty(p.HealthQuesSevenDescription), () =>
                {
                    RuleFor(p => p.HealthQuesSevenDescription).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                    .Must(ValidatorHelpers.IsLengthMinFour).WithMessage("ERR_MSG_MIN_LENGTH_FOUR")
                    .Must(ValidatorHelpers.IsLengthMaxTwoFifty).WithMessage("ERR_MSG_MAX_LENGTH_TWO_FIFTY");
                });
                When(p => p.HealthQuesEightTime != null, () =>
                {
                    RuleFor(p => p.HealthQuesEightTime).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_VALID_DATE");
                });
                When(p => !string.IsNullOrEmpty(p.HealthQuesEightDescription), () =>
                {
                    RuleFor(p => p.HealthQuesEightDescription).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                    .Must(ValidatorHelpers.IsLengthMinFour).WithMessage("ERR_MSG_MIN_LENGTH_FOUR")
                    .Must(ValidatorHelpers.IsLengthMaxTwoFifty).WithMessage("ERR_MSG_MAX_LENGTH_TWO_FIFTY");
                });
                When(p => p.HealthQuesNineTime != null, () =>
                {
                    RuleFor(p => p.HealthQuesNineTime).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_VALID_DATE");
                });
                When(p => !string.IsNullOrEmpty(p.HealthQuesNineDescription), () =>
                {
                    RuleFor(p => p.HealthQuesNineDescription).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                    .Must(ValidatorHelpers.IsLengthMinFour).WithMessage("ERR_MSG_MIN_LENGTH_FOUR")
                    .Must(ValidatorHelpers.IsLengthMaxTwoFifty).WithMessage("ERR_MSG_MAX_LENGTH_TWO_FIFTY");
                });
                // The daily and monthly counts share the integer and positivity steps and differ
                // only in their ceiling. Here it is IsValueMaxOneHundred with
                // ERR_MSG_MAXIMUM_VALUE_ONE_HUNDRED, against IsValueIntMaxOneThousand for the
                // monthly figure.
                When(p => !double.IsNaN(p.HealthQuesTenDaily), () =>
                {
                    RuleFor(p => p.HealthQuesTenDaily).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValidInt).WithMessage("ERR_MSG_INT")
                    .Must(ValidatorHelpers.IsPositiveIntValue).WithMessage("ERR_MSG_POSITIVE_NUMBER")
                    .Must(ValidatorHelpers.IsValueMaxOneHundred).WithMessage("ERR_MSG_MAXIMUM_VALUE_ONE_HUNDRED");
                });
                When(p => !double.IsNaN(p.HealthQuesTenMonthly), () =>
                {
                    RuleFor(p => p.HealthQuesTenMonthly).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValidInt).WithMessage("ERR_MSG_INT")
                    .Must(ValidatorHelpers.IsPositiveIntValue).WithMessage("ERR_MSG_POSITIVE_NUMBER")
                    .Must(ValidatorHelpers.IsValueIntMaxOneThousand).WithMessage("ERR_MSG_MAX_ONE_THOUSAND");
                });
                // Height and weight are free-text strings, not numbers, so only their length is
                // bounded, from IsLengthMinOne to IsLengthMaxFifteen. Numeric content and units
                // are not checked in this chain.
                When(p => !string.IsNullOrEmpty(p.HealthQuesElevenHeight), () =>
                {
                    RuleFor(p => p.HealthQuesElevenHeight).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                    .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                    .Must(ValidatorHelpers.IsLengthMaxFifteen).WithMessage("ERR_MSG_MAX_LENGTH_FIFTEEN");
                });
                When(p => !string.IsNullOrEmpty(p.HealthQuesElevenWeight), () =>
                {
                    RuleFor(p => p.HealthQuesElevenWeight).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                    .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                    .Must(ValidatorHelpers.IsLengthMaxFifteen).WithMessage("ERR_MSG_MAX_LENGTH_FIFTEEN");
                });
                // The investment answers share one pattern. This validator registers rules for
                // answers one, two, three, six and seven only.
                When(p => !string.IsNullOrEmpty(p.InvestQuesOneAns), () =>
                {
                    RuleFor(p => p.InvestQuesOneAns).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                    .Must(ValidatorHelpers.IsLengthMinFour).WithMessage("ERR_MSG_MIN_LENGTH_FOUR")
                    .Must(ValidatorHelpers.IsLengthMaxTwoFifty).WithMessage("ERR_MSG_MAX_LENGTH_TWO_FIFTY");
                });
                When(p => !string.IsNullOrEmpty(p.InvestQuesTwoAns), () =>
                {
                    RuleFor(p => p.InvestQuesTwoAns).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                    .Must(ValidatorHelpers.IsLengthMinFour).WithMessage("ERR_MSG_MIN_LENGTH_FOUR")
                    .Must(ValidatorHelpers.IsLengthMaxTwoFifty).WithMessage("ERR_MSG_MAX_LENGTH_TWO_FIFTY");
                });
                When(p => !string.IsNullOrEmpty(p.InvestQuesThreeAns), () =>
                {
                    RuleFor(p => p.InvestQuesThreeAns).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                    .Must(ValidatorHelpers.IsLengthMinFour).WithMessage("ERR_MSG_MIN_LENGTH_FOUR")
                    .Must(ValidatorHelpers.IsLengthMaxTwoFifty).WithMessage("ERR_MSG_MAX_LENGTH_TWO_FIFTY");
                });
                When(p => !string.IsNullOrEmpty(p.InvestQuesSixAns), () =>
                {
                    RuleFor(p => p.InvestQuesSixAns).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                    .Must(ValidatorHelpers.IsLengthMinFour).WithMessage("ERR_MSG_MIN_LENGTH_FOUR")
                    .Must(ValidatorHelpers.IsLengthMaxTwoFifty).WithMessage("ERR_MSG_MAX_LENGTH_TWO_FIFTY");
                });
                // This is the last registered rule. A new field rule added inside the outer When
                // lambda inherits the exact-type condition, while one registered after that lambda
                // closes would run for every runtime type.
                When(p => !string.IsNullOrEmpty(p.InvestQuesSevenAns), () =>
                {
                    RuleFor(p => p.InvestQuesSevenAns).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                    .Must(ValidatorHelpers.IsLengthMinFour).WithMessage("ERR_MSG_MIN_LENGTH_FOUR")
                    .Must(ValidatorHelpers.IsLengthMaxTwoFifty).WithMessage("ERR_MSG_MAX_LENGTH_TWO_FIFTY");
                });
            });
        }

        /// <summary>
        /// Returns true when the current security context has a non-null UserId. The context is
        /// fetched again on every call, so the result reflects the user at validation time, not at
        /// construction.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.GetSecurityContext().UserId != null;
        }

        /// <summary>
        /// This is the entry point reached through the tag-validator contract. It runs every
        /// registered rule against the entity and returns FluentValidation's result as it is.
        /// IsValid on that result is false when any chain above recorded an error, and each error's
        /// message is one of the ERR_MSG_ keys. An entity whose runtime type is not exactly
        /// SnSurvey comes back with no errors because of the outer type condition.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(SnSurvey entity)
        {
            // Validation runs synchronously inside this call. If a When condition or a Must helper
            // throws, the exception leaves this method instead of being turned into a validation
            // error.
            var result = Validate(entity);
            return result;
        }
    }
}
