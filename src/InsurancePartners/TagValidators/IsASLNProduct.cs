/*
 * Registers FluentValidation rules for SOLTEDEXProduct objects on a validator supplied by the
 * caller, picking the rules one tag option at a time. Each call to AddValidationRules adds an
 * exact-type check, then at most one field rule chosen by the switch on the TagOptions value. No
 * validation runs here. The rules run only when the caller later validates a product with that
 * same validator. Rules pile up on the shared validator, so to check several fields the caller
 * invokes the method once per option. Field rules take three forms: non-empty strings, non-null
 * values, and numbers that are not NaN, with some options also comparing a min and a max.
 */
using FluentValidation;
using Selise.Ecap.Entities.PrimaryEntities.SLSN;
using Selise.Ecap.GraphQL.TagValidator;

namespace TagValidators
{
    /// <summary>
    /// Holds no fields, so one instance can add rules to any number of validators, and calls do not
    /// affect each other except through the validator they are given.
    /// </summary>
    public class IsASLNProduct : ITagSpecificValidator<SOLTEDEXProduct>
    {
        /// <summary>
        /// Changes the validator passed in and returns nothing. errorKey replaces only the message
        /// of the type rule. Every field rule builds its message from the option, so a failure for
        /// option MaxSumInsured reads IsASLNProduct_MaxSumInsured_SOLTEDEXProduct whatever errorKey
        /// is.
        /// </summary>
        public void AddValidationRules(AbstractValidator<SOLTEDEXProduct> validator, TagOptions option, string? errorKey = null)
        {

            // Added on every call before the switch, so a repeated call adds another copy of this
            // rule. The test compares the exact runtime type, so an instance of a class derived
            // from SOLTEDEXProduct fails it.
            validator.RuleFor(model => model)
                           .Must(model => model.GetType() == typeof(SOLTEDEXProduct))
                           .WithMessage(errorKey ?? $"IsASLNProduct_{option}_{nameof(SOLTEDEXProduct)}");

            // There is no default branch. An option not listed here adds no field rule and raises
            // no error, so only the type check above applies to it.
            switch (option)
            {
                #region Basic
                // Every field rule targets the whole product through RuleFor(p => p), not the
                // single property. The failure is therefore attached to the object, and the caller
                // learns which field failed only from the message text.
                case TagOptions.ProductShortCode:
                    // IsNullOrEmpty rejects only null and the empty string, so a value made of a
                    // single space passes this and every other string rule in the switch.
                    validator.RuleFor(p => p)
                        .Must(p => !string.IsNullOrEmpty(p.ProductShortCode))
                        .WithMessage($"IsASLNProduct_{option}_{nameof(SOLTEDEXProduct)}");
                    break;
                    
                // Same presence-only rule as ProductShortCode: the length and content of
                // Description are not checked.
                case TagOptions.Description:
                    validator.RuleFor(p => p)
                        .Must(p => !string.IsNullOrEmpty(p.Description))
                        .WithMessage($"IsASLNProduct_{option}_{nameof(SOLTEDEXProduct)}");
                    break;
                // Any non-empty SpecialOffer text passes; its format is not checked.
                case TagOptions.SpecialOffer:
                    validator.RuleFor(p => p)
                        .Must(p => !string.IsNullOrEmpty(p.SpecialOffer))
                        .WithMessage($"IsASLNProduct_{option}_{nameof(SOLTEDEXProduct)}");
                    break;
                // Only null fails here. An empty but non-null KeyBenifits passes, since nothing
                // inside it is inspected.
                case TagOptions.KeyBenifits:
                    validator.RuleFor(p => p)
                        .Must(p => p.KeyBenifits != null)
                        .WithMessage($"IsASLNProduct_{option}_{nameof(SOLTEDEXProduct)}");
                    break;
                // The option is spelled FileID while the property read is FileId. Each case pairs
                // an option with its property by hand, not by reflection, so renaming either side
                // means editing the matching case.
                case TagOptions.FileID:
                    validator.RuleFor(p => p)
                        .Must(p => !string.IsNullOrEmpty(p.FileId))
                        .WithMessage($"IsASLNProduct_{option}_{nameof(SOLTEDEXProduct)}");
                    break;
                // The three product manager options are independent. Selecting one does not
                // require the other two.
                case TagOptions.ProductManagerName:
                    validator.RuleFor(p => p)
                        .Must(p => !string.IsNullOrEmpty(p.ProductManagerName))
                        .WithMessage($"IsASLNProduct_{option}_{nameof(SOLTEDEXProduct)}");
                    break;
                case TagOptions.ProductManagerNumber:
                    validator.RuleFor(p => p)
                        .Must(p => !string.IsNullOrEmpty(p.ProductManagerNumber))
                        .WithMessage($"IsASLNProduct_{option}_{nameof(SOLTEDEXProduct)}");
                    break;
                // Checks only that some text is present. No address format is enforced, so any
                // non-empty string passes.
                case TagOptions.ProductManagerEmail:
                    validator.RuleFor(p => p)
                        .Must(p => !string.IsNullOrEmpty(p.ProductManagerEmail))
                        .WithMessage($"IsASLNProduct_{option}_{nameof(SOLTEDEXProduct)}");
                    break;
                // No URL parsing is done. Any non-empty string satisfies this option.
                case TagOptions.ProductSiteUrl:
                    validator.RuleFor(p => p)
                        .Must(p => !string.IsNullOrEmpty(p.ProductSiteUrl))
                        .WithMessage($"IsASLNProduct_{option}_{nameof(SOLTEDEXProduct)}");
                    break;

                // A null test only, so any Location object passes regardless of its contents.
                case TagOptions.Location:
                    validator.RuleFor(p => p)
                        .Must(p => p.Location != null)
                        .WithMessage($"IsASLNProduct_{option}_{nameof(SOLTEDEXProduct)}");
                    break;

                // Numeric rules test only for NaN. Zero, negative values and positive or negative
                // infinity all pass.
                case TagOptions.MaxSumInsured:
                    validator.RuleFor(p => p)
                        .Must(p => !double.IsNaN(p.MaxSumInsured))
                        .WithMessage($"IsASLNProduct_{option}_{nameof(SOLTEDEXProduct)}");
                    break;

                // Checks the lower bound on its own. The DeductibleRange option below is the one
                // that relates the two bounds.
                case TagOptions.DeductibleRangeMin:
                    validator.RuleFor(p => p)
                        .Must(p => !double.IsNaN(p.DeductibleRangeMin))
                        .WithMessage($"IsASLNProduct_{option}_{nameof(SOLTEDEXProduct)}");
                    break;

                // Checks the upper bound alone. A max smaller than the min still passes this
                // option.
                case TagOptions.DeductibleRangeMax:
                    validator.RuleFor(p => p)
                        .Must(p => !double.IsNaN(p.DeductibleRangeMax))
                        .WithMessage($"IsASLNProduct_{option}_{nameof(SOLTEDEXProduct)}");
                    break;

                // Both bounds must be numbers and max may equal min. Example: min 100, max 100
                // passes; min 500, max 200 fails because 200 >= 500 is false. Any comparison with
                // NaN is false, so a NaN bound would also fail the last test.
                case TagOptions.DeductibleRange:
                    validator.RuleFor(p => p)
                        .Must(p => !double.IsNaN(p.DeductibleRangeMax) && !double.IsNaN(p.DeductibleRangeMin) && p.DeductibleRangeMax >= p.DeductibleRangeMin)
                        .WithMessage($"IsASLNProduct_{option}_{nameof(SOLTEDEXProduct)}");
                    break;

                // Lower waiting period bound, tested only for NaN. A negative day count passes.
                case TagOptions.MinWaitingPeriodDays:
                    validator.RuleFor(p => p)
                        .Must(p => !double.IsNaN(p.MinWaitingPeriodDays))
                        .WithMessage($"IsASLNProduct_{option}_{nameof(SOLTEDEXProduct)}");
                    break;

                // Upper waiting period bound, tested on its own without regard to the minimum.
                case TagOptions.MaxWaitingPeriodDays:
                    validator.RuleFor(p => p)
                        .Must(p => !double.IsNaN(p.MaxWaitingPeriodDays))
                        .WithMessage($"IsASLNProduct_{option}_{nameof(SOLTEDEXProduct)}");
                    break;

                // Orders the two waiting period bounds. Example: min 30, max 14 fails; min 0, max
                // 0 passes.
                case TagOptions.WaitingPeriod:
                    validator.RuleFor(p => p)
                        .Must(p => !double.IsNaN(p.MaxWaitingPeriodDays) && !double.IsNaN(p.MinWaitingPeriodDays) && p.MaxWaitingPeriodDays >= p.MinWaitingPeriodDays)
                        .WithMessage($"IsASLNProduct_{option}_{nameof(SOLTEDEXProduct)}");
                    break;

                // ClaimProcess only has to be non-null. Its contents are not inspected.
                case TagOptions.ClaimProcess:
                    validator.RuleFor(p => p)
                        .Must(p => p.ClaimProcess != null)
                        .WithMessage($"IsASLNProduct_{option}_{nameof(SOLTEDEXProduct)}");
                    break;

                #endregion

                #region Pension
                // Only the null test applies to TermLength. No length or unit is checked.
                case TagOptions.TermLength:
                    validator.RuleFor(p => p)
                        .Must(p => p.TermLength != null)
                        .WithMessage($"IsASLNProduct_{option}_{nameof(SOLTEDEXProduct)}");
                    break;

                #endregion
                
                // Lower pension sum bound, tested only for NaN.
                case TagOptions.SumRangePensionMin:
                    validator.RuleFor(p => p)
                        .Must(p => !double.IsNaN(p.SumRangePensionMin))
                        .WithMessage($"IsASLNProduct_{option}_{nameof(SOLTEDEXProduct)}");
                    break;

                // Upper pension sum bound, tested independently of the minimum.
                case TagOptions.SumRangePensionMax:
                    validator.RuleFor(p => p)
                        .Must(p => !double.IsNaN(p.SumRangePensionMax))
                        .WithMessage($"IsASLNProduct_{option}_{nameof(SOLTEDEXProduct)}");
                    break;

                // Same pattern as DeductibleRange. Example: min 10000, max 5000 fails; min 5000,
                // max 10000 passes.
                case TagOptions.SumRangePension:
                    validator.RuleFor(p => p)
                        .Must(p => !double.IsNaN(p.SumRangePensionMax) && !double.IsNaN(p.SumRangePensionMin) && p.SumRangePensionMax >= p.SumRangePensionMin)
                        .WithMessage($"IsASLNProduct_{option}_{nameof(SOLTEDEXProduct)}");
                    break;

                // Lower premium bound, rejected only when NaN.
                case TagOptions.PremiumRangeMin:
                    validator.RuleFor(p => p)
                        .Must(p => !double.IsNaN(p.PremiumRangeMin))
                        .WithMessage($"IsASLNProduct_{option}_{nameof(SOLTEDEXProduct)}");
                    break;

                // Upper premium bound, rejected only when NaN.
                case TagOptions.PremiumRangeMax:
                    validator.RuleFor(p => p)
                        .Must(p => !double.IsNaN(p.PremiumRangeMax))
                        .WithMessage($"IsASLNProduct_{option}_{nameof(SOLTEDEXProduct)}");
                    break;

                // Requires max >= min. Example: min 20, max 20 passes because equal bounds are
                // allowed.
                case TagOptions.PremiumRange:
                    validator.RuleFor(p => p)
                        .Must(p => !double.IsNaN(p.PremiumRangeMax) && !double.IsNaN(p.PremiumRangeMin) && p.PremiumRangeMax >= p.PremiumRangeMin)
                        .WithMessage($"IsASLNProduct_{option}_{nameof(SOLTEDEXProduct)}");
                    break;

                #region Fund
                // No percentage range is enforced. Values such as 150 or -5 pass as long as they
                // are numbers.
                case TagOptions.YieldRatePercentage:
                    validator.RuleFor(p => p)
                        .Must(p => !double.IsNaN(p.YieldRatePercentage))
                        .WithMessage($"IsASLNProduct_{option}_{nameof(SOLTEDEXProduct)}");
                    break;

                // Only null fails. An empty ParticipatingFunds value passes.
                case TagOptions.ParticipatingFunds:
                    validator.RuleFor(p => p)
                        .Must(p => p.ParticipatingFunds != null)
                        .WithMessage($"IsASLNProduct_{option}_{nameof(SOLTEDEXProduct)}");
                    break;

                // Null test only for InvestmentIndustry.
                case TagOptions.InvestmentIndustry:
                    validator.RuleFor(p => p)
                        .Must(p => p.InvestmentIndustry != null)
                        .WithMessage($"IsASLNProduct_{option}_{nameof(SOLTEDEXProduct)}");
                    break;

                #endregion

                #region Loan
                // Lower loan amount bound, checked only for NaN.
                case TagOptions.LoanRangeMin:
                    validator.RuleFor(p => p)
                        .Must(p => !double.IsNaN(p.LoanRangeMin))
                        .WithMessage($"IsASLNProduct_{option}_{nameof(SOLTEDEXProduct)}");
                    break;

                // Upper loan amount bound, checked only for NaN.
                case TagOptions.LoanRangeMax:
                    validator.RuleFor(p => p)
                        .Must(p => !double.IsNaN(p.LoanRangeMax))
                        .WithMessage($"IsASLNProduct_{option}_{nameof(SOLTEDEXProduct)}");
                    break;

                // Example: min 1000, max 50000 passes; min 50000, max 1000 fails on the final
                // comparison.
                case TagOptions.LoanRange:
                    validator.RuleFor(p => p)
                        .Must(p => !double.IsNaN(p.LoanRangeMax) && !double.IsNaN(p.LoanRangeMin) && p.LoanRangeMax >= p.LoanRangeMin)
                        .WithMessage($"IsASLNProduct_{option}_{nameof(SOLTEDEXProduct)}");
                    break;

                // The fee is only tested for NaN. Zero and negative fees pass.
                case TagOptions.LoanProcessingFee:
                    validator.RuleFor(p => p)
                        .Must(p => !double.IsNaN(p.LoanProcessingFee))
                        .WithMessage($"IsASLNProduct_{option}_{nameof(SOLTEDEXProduct)}");
                    break;

                // Lower payback bound in months, tested on its own.
                case TagOptions.LoanPaybackDurationMonthMin:
                    validator.RuleFor(p => p)
                        .Must(p => !double.IsNaN(p.LoanPaybackDurationMonthMin))
                        .WithMessage($"IsASLNProduct_{option}_{nameof(SOLTEDEXProduct)}");
                    break;

                // Upper payback bound in months, tested on its own.
                case TagOptions.LoanPaybackDurationMonthMax:
                    validator.RuleFor(p => p)
                        .Must(p => !double.IsNaN(p.LoanPaybackDurationMonthMax))
                        .WithMessage($"IsASLNProduct_{option}_{nameof(SOLTEDEXProduct)}");
                    break;

                // Example: min 12, max 60 passes; min 60, max 12 fails.
                case TagOptions.LoanPaybackDuration:
                    validator.RuleFor(p => p)
                        .Must(p => !double.IsNaN(p.LoanPaybackDurationMonthMax) && !double.IsNaN(p.LoanPaybackDurationMonthMin) && p.LoanPaybackDurationMonthMax >= p.LoanPaybackDurationMonthMin)
                        .WithMessage($"IsASLNProduct_{option}_{nameof(SOLTEDEXProduct)}");
                    break;

                // LoanPurposesAllowed is treated as a single string here. Only its presence is
                // checked, not its contents.
                case TagOptions.LoanPurposesAllowed:
                    validator.RuleFor(p => p)
                        .Must(p => !string.IsNullOrEmpty(p.LoanPurposesAllowed))
                        .WithMessage($"IsASLNProduct_{option}_{nameof(SOLTEDEXProduct)}");
                    break;

                // Presence-only check on AcceptableUnderlyingValue text.
                case TagOptions.AcceptableUnderlyingValue:
                    validator.RuleFor(p => p)
                        .Must(p => !string.IsNullOrEmpty(p.AcceptableUnderlyingValue))
                        .WithMessage($"IsASLNProduct_{option}_{nameof(SOLTEDEXProduct)}");
                    break;

                // Lower interest rate bound, NaN test only, so a negative rate passes.
                case TagOptions.LoanInterestRateRangeMin:
                    validator.RuleFor(p => p)
                        .Must(p => !double.IsNaN(p.LoanInterestRateRangeMin))
                        .WithMessage($"IsASLNProduct_{option}_{nameof(SOLTEDEXProduct)}");
                    break;

                // Upper interest rate bound, NaN test only.
                case TagOptions.LoanInterestRateRangeMax:
                    validator.RuleFor(p => p)
                        .Must(p => !double.IsNaN(p.LoanInterestRateRangeMax))
                        .WithMessage($"IsASLNProduct_{option}_{nameof(SOLTEDEXProduct)}");
                    break;

                // Example: min 3.5, max 3.5 passes; min 4, max 2.5 fails.
                case TagOptions.LoanInterestRateRange:
                    validator.RuleFor(p => p)
                        .Must(p => !double.IsNaN(p.LoanInterestRateRangeMax) && !double.IsNaN(p.LoanInterestRateRangeMin) && p.LoanInterestRateRangeMax >= p.LoanInterestRateRangeMin)
                        .WithMessage($"IsASLNProduct_{option}_{nameof(SOLTEDEXProduct)}");
                    break;

                // LoanProcess only has to be non-null.
                case TagOptions.LoanProcess:
                    validator.RuleFor(p => p)
                        .Must(p => p.LoanProcess != null)
                        .WithMessage($"IsASLNProduct_{option}_{nameof(SOLTEDEXProduct)}");
                    break;
                #endregion
                #region Fund
                // Fund size amount, rejected only when NaN.
                case TagOptions.FundSizeMoneyAmount:
                    validator.RuleFor(p => p)
                        .Must(p => !double.IsNaN(p.FundSizeMoneyAmount))
                        .WithMessage($"IsASLNProduct_{option}_{nameof(SOLTEDEXProduct)}");
                    break;

                // HasValue shows the property is a nullable value type. Once a date is set, any
                // date passes, past or future.
                case TagOptions.FundSizeLastDate:
                    validator.RuleFor(p => p)
                        .Must(p => p.FundSizeLastDate.HasValue)
                        .WithMessage($"IsASLNProduct_{option}_{nameof(SOLTEDEXProduct)}");
                    break;

                // The minimum investment is rejected only when NaN, so zero passes.
                case TagOptions.MinimumInvestment:
                    validator.RuleFor(p => p)
                        .Must(p => !double.IsNaN(p.MinimumInvestment))
                        .WithMessage($"IsASLNProduct_{option}_{nameof(SOLTEDEXProduct)}");
                    break;

                // No bound is placed on the profile value. Any non-NaN number passes.
                case TagOptions.RiskRewardProfile:
                    validator.RuleFor(p => p)
                        .Must(p => !double.IsNaN(p.RiskRewardProfile))
                        .WithMessage($"IsASLNProduct_{option}_{nameof(SOLTEDEXProduct)}");
                    break;

                // Only null fails. An empty AvailableBanks value passes.
                case TagOptions.AvailableBanks:
                    validator.RuleFor(p => p)
                        .Must(p => p.AvailableBanks != null)
                        .WithMessage($"IsASLNProduct_{option}_{nameof(SOLTEDEXProduct)}");
                    break;

                // Each performance period is checked on its own. No relation between periods is
                // required, and negative returns pass.
                case TagOptions.FiveYearPerformance:
                    validator.RuleFor(p => p)
                        .Must(p => !double.IsNaN(p.FiveYearPerformance))
                        .WithMessage($"IsASLNProduct_{option}_{nameof(SOLTEDEXProduct)}");
                    break;
                // Three-year performance, same NaN-only rule.
                case TagOptions.ThreeYearPerformance:
                    validator.RuleFor(p => p)
                        .Must(p => !double.IsNaN(p.ThreeYearPerformance))
                        .WithMessage($"IsASLNProduct_{option}_{nameof(SOLTEDEXProduct)}");
                    break;

                // One-year performance, same NaN-only rule.
                case TagOptions.OneYearPerformance:
                    validator.RuleFor(p => p)
                        .Must(p => !double.IsNaN(p.OneYearPerformance))
                        .WithMessage($"IsASLNProduct_{option}_{nameof(SOLTEDEXProduct)}");
                    break;

                // Six-month performance, same NaN-only rule.
                case TagOptions.SixMonthPerformance:
                    validator.RuleFor(p => p)
                        .Must(p => !double.IsNaN(p.SixMonthPerformance))
                        .WithMessage($"IsASLNProduct_{option}_{nameof(SOLTEDEXProduct)}");
                    break;

                // Three-month performance, same NaN-only rule.
                case TagOptions.ThreeMonthPerformance:
                    validator.RuleFor(p => p)
                        .Must(p => !double.IsNaN(p.ThreeMonthPerformance))
                        .WithMessage($"IsASLNProduct_{option}_{nameof(SOLTEDEXProduct)}");
                    break;

                // One-month performance, same NaN-only rule.
                case TagOptions.OneMonthPerformance:
                    validator.RuleFor(p => p)
                        .Must(p => !double.IsNaN(p.OneMonthPerformance))
                        .WithMessage($"IsASLNProduct_{option}_{nameof(SOLTEDEXProduct)}");
                    break;

                // The option ISIN reads the property Isin and checks only that it is non-empty. No
                // length or check-digit validation is done.
                case TagOptions.ISIN:
                    validator.RuleFor(p => p)
                        .Must(p => !string.IsNullOrEmpty(p.Isin))
                        .WithMessage($"IsASLNProduct_{option}_{nameof(SOLTEDEXProduct)}");
                    break;

                // The option WKN reads the property Wkn, with a presence check only.
                case TagOptions.WKN:
                    validator.RuleFor(p => p)
                        .Must(p => !string.IsNullOrEmpty(p.Wkn))
                        .WithMessage($"IsASLNProduct_{option}_{nameof(SOLTEDEXProduct)}");
                    break;

                // Requires some non-empty value for KiidDocumentFile. Whether the file exists is
                // not checked.
                case TagOptions.KiidDocumentFile:
                    validator.RuleFor(p => p)
                        .Must(p => !string.IsNullOrEmpty(p.KiidDocumentFile))
                        .WithMessage($"IsASLNProduct_{option}_{nameof(SOLTEDEXProduct)}");
                    break;

                // Charge options from here to NetExpenseRatio test only for NaN, so a charge of 0
                // passes.
                case TagOptions.EntryCharge:
                    validator.RuleFor(p => p)
                        .Must(p => !double.IsNaN(p.EntryCharge))
                        .WithMessage($"IsASLNProduct_{option}_{nameof(SOLTEDEXProduct)}");
                    break;


                // Exit charge, NaN test only.
                case TagOptions.ExitCharge:
                    validator.RuleFor(p => p)
                        .Must(p => !double.IsNaN(p.ExitCharge))
                        .WithMessage($"IsASLNProduct_{option}_{nameof(SOLTEDEXProduct)}");
                    break;

                // Ongoing charge, NaN test only.
                case TagOptions.OngoingCharge:
                    validator.RuleFor(p => p)
                        .Must(p => !double.IsNaN(p.OngoingCharge))
                        .WithMessage($"IsASLNProduct_{option}_{nameof(SOLTEDEXProduct)}");
                    break;

                // No relation to the other charges is checked. MaxAnnualCharge is tested alone.
                case TagOptions.MaxAnnualCharge:
                    validator.RuleFor(p => p)
                        .Must(p => !double.IsNaN(p.MaxAnnualCharge))
                        .WithMessage($"IsASLNProduct_{option}_{nameof(SOLTEDEXProduct)}");
                    break;

                // Net expense ratio, NaN test only.
                case TagOptions.NetExpenseRatio:
                    validator.RuleFor(p => p)
                        .Must(p => !double.IsNaN(p.NetExpenseRatio))
                        .WithMessage($"IsASLNProduct_{option}_{nameof(SOLTEDEXProduct)}");
                    break;
                // The option AssetPerformanceFee reads the property Aga, so both names must be
                // kept in step when either changes.
                case TagOptions.AssetPerformanceFee:
                    validator.RuleFor(p => p)
                        .Must(p => !double.IsNaN(p.Aga))
                        .WithMessage($"IsASLNProduct_{option}_{nameof(SOLTEDEXProduct)}");
                    break;

                // Presence-only check on the PortfolioType string.
                case TagOptions.PortfolioType:
                    validator.RuleFor(p => p)
                        .Must(p => !string.IsNullOrEmpty(p.PortfolioType))
                        .WithMessage($"IsASLNProduct_{option}_{nameof(SOLTEDEXProduct)}");
                    break;

                // Presence-only check on the FundClassification string.
                case TagOptions.FundClassification:
                    validator.RuleFor(p => p)
                        .Must(p => !string.IsNullOrEmpty(p.FundClassification))
                        .WithMessage($"IsASLNProduct_{option}_{nameof(SOLTEDEXProduct)}");
                    break;


                #endregion

                #region Commision

                // The option AdvisorPayoutType reads the property AdvisorPayout, not a property
                // named after the option.
                case TagOptions.AdvisorPayoutType:
                    validator.RuleFor(m => m)
                                .Must(m => !string.IsNullOrEmpty(m.AdvisorPayout))
                                .WithMessage($"IsASLNProduct_{option}_{nameof(SOLTEDEXProduct)}");
                    break;

                // Commission options come in triples: a text field such as AcquisitionCommission,
                // a numeric Value and a Multiplier string. Each member of a triple is validated
                // separately.
                case TagOptions.AcquisitionCommission:
                    validator.RuleFor(m => m)
                                .Must(m => !string.IsNullOrEmpty(m.AcquisitionCommission))
                                .WithMessage($"IsASLNProduct_{option}_{nameof(SOLTEDEXProduct)}");
                    break;

                // Numeric part of the acquisition triple, rejected only when NaN.
                case TagOptions.AcquisitionCommissionValue:
                    validator.RuleFor(m => m)
                                .Must(m => !double.IsNaN(m.AcquisitionCommissionValue))
                                .WithMessage($"IsASLNProduct_{option}_{nameof(SOLTEDEXProduct)}");
                    break;

                // The multiplier is a string here, so any non-empty text passes, numeric or not.
                case TagOptions.AcquisitionCommissionMultiplier:
                    validator.RuleFor(m => m)
                                .Must(m => !string.IsNullOrEmpty(m.AcquisitionCommissionMultiplier))
                                .WithMessage($"IsASLNProduct_{option}_{nameof(SOLTEDEXProduct)}");
                    break;

                // Subsequent commission text, presence only.
                case TagOptions.SubsequentCommission:
                    validator.RuleFor(m => m)
                                .Must(m => !string.IsNullOrEmpty(m.SubsequentCommission))
                                .WithMessage($"IsASLNProduct_{option}_{nameof(SOLTEDEXProduct)}");
                    break;

                // Numeric part of the subsequent triple, NaN test only.
                case TagOptions.SubsequentCommissionValue:
                    validator.RuleFor(m => m)
                                .Must(m => !double.IsNaN(m.SubsequentCommissionValue))
                                .WithMessage($"IsASLNProduct_{option}_{nameof(SOLTEDEXProduct)}");
                    break;

                // Subsequent multiplier, checked as non-empty text.
                case TagOptions.SubsequentCommissionMultiplier:
                    validator.RuleFor(m => m)
                                .Must(m => !string.IsNullOrEmpty(m.SubsequentCommissionMultiplier))
                                .WithMessage($"IsASLNProduct_{option}_{nameof(SOLTEDEXProduct)}");
                    break;
                // Care commission text, presence only.
                case TagOptions.CareCommission:
                    validator.RuleFor(m => m)
                                .Must(m => !string.IsNullOrEmpty(m.CareCommission))
                                .WithMessage($"IsASLNProduct_{option}_{nameof(SOLTEDEXProduct)}");
                    break;

                // Numeric part of the care triple, NaN test only.
                case TagOptions.CareCommissionValue:
                    validator.RuleFor(m => m)
                                .Must(m => !double.IsNaN(m.CareCommissionValue))
                                .WithMessage($"IsASLNProduct_{option}_{nameof(SOLTEDEXProduct)}");
                    break;

                // Care multiplier, checked as non-empty text.
                case TagOptions.CareCommissionMultiplier:
                    validator.RuleFor(m => m)
                                .Must(m => !string.IsNullOrEmpty(m.CareCommissionMultiplier))
                                .WithMessage($"IsASLNProduct_{option}_{nameof(SOLTEDEXProduct)}");
                    break;
                // Advisor payout value, rejected only when NaN.
                case TagOptions.AdvisorPayoutValue:
                    validator.RuleFor(m => m)
                                .Must(m => !double.IsNaN(m.AdvisorPayoutValue))
                                .WithMessage($"IsASLNProduct_{option}_{nameof(SOLTEDEXProduct)}");
                    break;

                // Advisor payout scale, rejected only when NaN. No range is applied.
                case TagOptions.AdvisorPayoutScale:
                    validator.RuleFor(m => m)
                                .Must(m => !double.IsNaN(m.AdvisorPayoutScale))
                                .WithMessage($"IsASLNProduct_{option}_{nameof(SOLTEDEXProduct)}");
                    break;

                // Advisor payout unit, checked as non-empty text.
                case TagOptions.AdvisorPayoutUnit:
                    validator.RuleFor(m => m)
                                .Must(m => !string.IsNullOrEmpty(m.AdvisorPayoutUnit))
                                .WithMessage($"IsASLNProduct_{option}_{nameof(SOLTEDEXProduct)}");
                    break;

                // Liability unit, checked as non-empty text. Its pairing with LiabilityPeriod is
                // not enforced.
                case TagOptions.LiabilityUnit:
                    validator.RuleFor(m => m)
                                .Must(m => !string.IsNullOrEmpty(m.LiabilityUnit))
                                .WithMessage($"IsASLNProduct_{option}_{nameof(SOLTEDEXProduct)}");
                    break;

                // Liability period, NaN test only, so zero or negative periods pass.
                case TagOptions.LiabilityPeriod:
                    validator.RuleFor(m => m)
                                .Must(m => !double.IsNaN(m.LiabilityPeriod))
                                .WithMessage($"IsASLNProduct_{option}_{nameof(SOLTEDEXProduct)}");
                    break;


                #endregion

                #region Advisor

                // Advisory options use plain null tests, which say nothing about the contents of
                // the value.
                case TagOptions.AdvisoryInsightType:
                    validator.RuleFor(p => p)
                                .Must(p => p.AdvisoryInsightType != null)
                                .WithMessage($"IsASLNProduct_{option}_{nameof(SOLTEDEXProduct)}");
                    break;

                // Null test only for the payment option.
                case TagOptions.AdvisoryInsightPaymentOption:
                    validator.RuleFor(p => p)
                                .Must(p => p.AdvisoryInsightPaymentOption != null)
                                .WithMessage($"IsASLNProduct_{option}_{nameof(SOLTEDEXProduct)}");
                    break;

                // Null test only for the fee payment.
                case TagOptions.AdvisoryInsightFeePayment:
                    validator.RuleFor(p => p)
                                .Must(p => p.AdvisoryInsightFeePayment != null)
                                .WithMessage($"IsASLNProduct_{option}_{nameof(SOLTEDEXProduct)}");
                    break;

                // The option name says InsightFeeMinAmount, but the property read is
                // AdvisoryPaymentMinAmount.
                case TagOptions.AdvisoryInsightFeeMinAmount:
                    validator.RuleFor(p => p)
                                .Must(p => p.AdvisoryPaymentMinAmount != null)
                                .WithMessage($"IsASLNProduct_{option}_{nameof(SOLTEDEXProduct)}");
                    break;

                // The option name says InsightFeeMaxAmount, but the property read is
                // AdvisoryPaymentMaxAmount. No min/max comparison exists for this pair.
                case TagOptions.AdvisoryInsightFeeMaxAmount:
                    validator.RuleFor(p => p)
                                .Must(p => p.AdvisoryPaymentMaxAmount != null)
                                .WithMessage($"IsASLNProduct_{option}_{nameof(SOLTEDEXProduct)}");
                    break;

                // Null test on the minimum length.
                case TagOptions.AdvisoryInsightMinLength:
                    validator.RuleFor(p => p)
                                .Must(p => p.AdvisoryInsightMinLength != null)
                                .WithMessage($"IsASLNProduct_{option}_{nameof(SOLTEDEXProduct)}");
                    break;

                // Unlike the Range options above, the two insight lengths are never compared with
                // each other.
                case TagOptions.AdvisoryInsightMaxLength:
                    validator.RuleFor(p => p)
                                .Must(p => p.AdvisoryInsightMaxLength != null)
                                .WithMessage($"IsASLNProduct_{option}_{nameof(SOLTEDEXProduct)}");
                    break;

                // The option AccountCarriersname reads the property ACName. Only null fails.
                case TagOptions.AccountCarriersname:
                    validator.RuleFor(m => m)
                                .Must(m => m.ACName != null)
                                .WithMessage($"IsASLNProduct_{option}_{nameof(SOLTEDEXProduct)}");
                    break;

                // The option AccountCarriersValue reads the property ACValue, with the same
                // null-only rule.
                case TagOptions.AccountCarriersValue:
                    validator.RuleFor(m => m)
                                .Must(m => m.ACValue != null)
                                .WithMessage($"IsASLNProduct_{option}_{nameof(SOLTEDEXProduct)}");
                    break;
                #endregion
            }

        }
    }
}
