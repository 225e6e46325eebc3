/*
 * Declares the checks a SOLTEDEXProduct must pass, as FluentValidation rules registered once in
 * the constructor. Most rules target the whole object and test a single member: strings must be
 * neither null nor empty, object members must be non-null, the nullable date must hold a value,
 * and double members must not be NaN. Each rule tags its failure with OverridePropertyName, since
 * a RuleFor(x => x) selector names no member by itself. FluentValidation runs every rule, so one
 * call can return many failures, listed in the order the rules are declared here.
 */
using FluentValidation;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.SLSN;
using Dalsalix.Ecap.TagValidator;
namespace TagValidators.TagBasedValidators.OBTADEX
{
    public class IsASLNProduct : ITagSpecificValidator<SOLTEDEXProduct>
    {
        /// <summary>
        /// All rules are added here, so each new instance carries the full set and nothing needs
        /// registering later.
        /// </summary>
        public IsASLNProduct()
        {
            // Compares the exact runtime type, not assignability: an object of a class derived
            // from SOLTEDEXProduct fails this rule even though it is accepted as the generic
            // argument.
            RuleFor(model => model).Must(model => model.GetType() == typeof(SOLTEDEXProduct)).OverridePropertyName("SOLTEDEXProduct");
            // string.IsNullOrEmpty rejects null and "" but accepts whitespace, so a
            // ProductShortCode of " " passes; the same holds for every string rule below.
            RuleFor(x => x).Must(p => !string.IsNullOrEmpty(p.ProductShortCode)).OverridePropertyName("ProductShortCode");
            RuleFor(x => x).Must(p => !string.IsNullOrEmpty(p.Description)).OverridePropertyName("Description");
            RuleFor(x => x).Must(p => !string.IsNullOrEmpty(p.SpecialOffer)).OverridePropertyName("SpecialOffer");
            // Only null fails here; any non-null value passes regardless of its contents.
            RuleFor(x => x).Must(p => p.KeyBenifits != null).OverridePropertyName("KeyBenifits");
            RuleFor(x => x).Must(p => !string.IsNullOrEmpty(p.FileId)).OverridePropertyName("FileId");
            RuleFor(x => x).Must(p => !string.IsNullOrEmpty(p.ProductManagerName)).OverridePropertyName("ProductManagerName");
            RuleFor(x => x).Must(p => !string.IsNullOrEmpty(p.ProductManagerNumber)).OverridePropertyName("ProductManagerNumber");
            RuleFor(x => x).Must(p => !string.IsNullOrEmpty(p.ProductManagerEmail)).OverridePropertyName("ProductManagerEmail");
            RuleFor(x => x).Must(p => !string.IsNullOrEmpty(p.ProductSiteUrl)).OverridePropertyName("ProductSiteUrl");
            // Like KeyBenifits, Location is checked for null only.
            RuleFor(x => x).Must(p => p.Location != null).OverridePropertyName("Location");
            // Only NaN fails a double rule: 0, negative numbers and infinities all pass, so
            // MaxSumInsured = -5 or double.PositiveInfinity is accepted, and a double left at
            // default(double) passes as 0.
            RuleFor(x => x).Must(p => !double.IsNaN(p.MaxSumInsured)).OverridePropertyName("MaxSumInsured");
            RuleFor(x => x).Must(p => !double.IsNaN(p.DeductibleRangeMin)).OverridePropertyName("DeductibleRangeMin");
            RuleFor(x => x).Must(p => !double.IsNaN(p.DeductibleRangeMax)).OverridePropertyName("DeductibleRangeMax");
            RuleFor(x => x).Must(p => !double.IsNaN(p.DeductibleRangeMax) && !double.IsNaN(p.DeductibleRangeMin) && p.DeductibleRangeMax < p.DeductibleRangeMin).OverridePropertyName("DeductibleRangeMax");
            // Waiting periods are doubles, so a fractional value such as 2.5 days passes; only NaN
            // is rejected.
            RuleFor(x => x).Must(p => !double.IsNaN(p.MinWaitingPeriodDays)).OverridePropertyName("MinWaitingPeriodDays");
            RuleFor(x => x).Must(p => !double.IsNaN(p.MaxWaitingPeriodDays)).OverridePropertyName("MaxWaitingPeriodDays");
            RuleFor(x => x).Must(p => !double.IsNaN(p.MaxWaitingPeriodDays) && !double.IsNaN(p.MinWaitingPeriodDays) && p.MaxWaitingPeriodDays < p.MinWaitingPeriodDays).OverridePropertyName("MaxWaitingPeriodDays");
            // ClaimProcess and TermLength are object members checked for null only; anything
            // non-null passes.
            RuleFor(x => x).Must(p => p.ClaimProcess != null).OverridePropertyName("ClaimProcess");
            RuleFor(x => x).Must(p => p.TermLength != null).OverridePropertyName("TermLength");
            RuleFor(x => x).Must(p => !double.IsNaN(p.SumRangePensionMin)).OverridePropertyName("SumRangePensionMin");
            RuleFor(x => x).Must(p => !double.IsNaN(p.SumRangePensionMax)).OverridePropertyName("SumRangePensionMax");
            RuleFor(x => x).Must(p => !double.IsNaN(p.SumRangePensionMax) && !double.IsNaN(p.SumRangePensionMin) && p.SumRangePensionMax < p.SumRangePensionMin).OverridePropertyName("SumRangePensionMax");
            RuleFor(x => x).Must(p => !double.IsNaN(p.PremiumRangeMin)).OverridePropertyName("PremiumRangeMin");
            RuleFor(x => x).Must(p => !double.IsNaN(p.PremiumRangeMax)).OverridePropertyName("PremiumRangeMax");
            RuleFor(x => x).Must(p => !double.IsNaN(p.PremiumRangeMax) && !double.IsNaN(p.PremiumRangeMin) && p.PremiumRangeMax < p.PremiumRangeMin).OverridePropertyName("PremiumRangeMax");
            // No percentage bounds are enforced: a YieldRatePercentage of 150 or -3 passes, only
            // NaN fails.
            RuleFor(x => x).Must(p => !double.IsNaN(p.YieldRatePercentage)).OverridePropertyName("YieldRatePercentage");
            // Null checks only; an empty but non-null value passes for ParticipatingFunds and
            // InvestmentIndustry.
            RuleFor(x => x).Must(p => p.ParticipatingFunds != null).OverridePropertyName("ParticipatingFunds");
            RuleFor(x => x).Must(p => p.InvestmentIndustry != null).OverridePropertyName("InvestmentIndustry");
            RuleFor(x => x).Must(p => !double.IsNaN(p.LoanRangeMin)).OverridePropertyName("LoanRangeMin");
            RuleFor(x => x).Must(p => !double.IsNaN(p.LoanRangeMax)).OverridePropertyName("LoanRangeMax");
            RuleFor(x => x).Must(p => !double.IsNaN(p.LoanRangeMax) && !double.IsNaN(p.LoanRangeMin) && p.LoanRangeMax < p.LoanRangeMin).OverridePropertyName("LoanRangeMax");
            // LoanProcessingFee is not compared with the loan range; any non-NaN amount passes.
            RuleFor(x => x).Must(p => !double.IsNaN(p.LoanProcessingFee)).OverridePropertyName("LoanProcessingFee");
            RuleFor(x => x).Must(p => !double.IsNaN(p.LoanPaybackDurationMonthMin)).OverridePropertyName("LoanPaybackDurationMonthMin");
            RuleFor(x => x).Must(p => !double.IsNaN(p.LoanPaybackDurationMonthMax)).OverridePropertyName("LoanPaybackDurationMonthMax");
            RuleFor(x => x).Must(p => !double.IsNaN(p.LoanPaybackDurationMonthMax) && !double.IsNaN(p.LoanPaybackDurationMonthMin) && p.LoanPaybackDurationMonthMax < p.LoanPaybackDurationMonthMin).OverridePropertyName("LoanPaybackDurationMonthMax");
            // Free text is accepted as long as it is non-empty; no list of allowed purposes is
            // checked.
            RuleFor(x => x).Must(p => !string.IsNullOrEmpty(p.LoanPurposesAllowed)).OverridePropertyName("LoanPurposesAllowed");
            RuleFor(x => x).Must(p => !string.IsNullOrEmpty(p.AcceptableUnderlyingValue)).OverridePropertyName("AcceptableUnderlyingValue");
            RuleFor(x => x).Must(p => !double.IsNaN(p.LoanInterestRateRangeMin)).OverridePropertyName("LoanInterestRateRangeMin");
            RuleFor(x => x).Must(p => !double.IsNaN(p.LoanInterestRateRangeMax)).OverridePropertyName("LoanInterestRateRangeMax");
            RuleFor(x => x).Must(p => !double.IsNaN(p.LoanInterestRateRangeMax) && !double.IsNaN(p.LoanInterestRateRangeMin) && p.LoanInterestRateRangeMax < p.LoanInterestRateRangeMin).OverridePropertyName("LoanInterestRateRangeMax");
            RuleFor(x => x).Must(p => p.LoanProcess != null).OverridePropertyName("LoanProcess");
            // FundSizeMoneyAmount and FundSizeLastDate are checked separately, so a product
            // missing only the date produces one failure named FundSizeLastDate.
            RuleFor(x => x).Must(p => !double.IsNaN(p.FundSizeMoneyAmount)).OverridePropertyName("FundSizeMoneyAmount");
            // HasValue fails only when the nullable is empty; any date, past or future, passes.
            RuleFor(x => x).Must(p => p.FundSizeLastDate.HasValue).OverridePropertyName("FundSizeLastDate");
            RuleFor(x => x).Must(p => !double.IsNaN(p.MinimumInvestment)).OverridePropertyName("MinimumInvestment");
            // RiskRewardProfile is a double checked only for NaN, so no scale bounds apply; 0 or
            // 99 both pass.
            RuleFor(x => x).Must(p => !double.IsNaN(p.RiskRewardProfile)).OverridePropertyName("RiskRewardProfile");
            RuleFor(x => x).Must(p => p.AvailableBanks != null).OverridePropertyName("AvailableBanks");
            // Performance figures may be negative: a FiveYearPerformance of -12.5 passes, and the
            // six periods are not compared with one another.
            RuleFor(x => x).Must(p => !double.IsNaN(p.FiveYearPerformance)).OverridePropertyName("FiveYearPerformance");
            RuleFor(x => x).Must(p => !double.IsNaN(p.ThreeYearPerformance)).OverridePropertyName("ThreeYearPerformance");
            RuleFor(x => x).Must(p => !double.IsNaN(p.OneYearPerformance)).OverridePropertyName("OneYearPerformance");
            RuleFor(x => x).Must(p => !double.IsNaN(p.SixMonthPerformance)).OverridePropertyName("SixMonthPerformance");
            RuleFor(x => x).Must(p => !double.IsNaN(p.ThreeMonthPerformance)).OverridePropertyName("ThreeMonthPerformance");
            RuleFor(x => x).Must(p => !double.IsNaN(p.OneMonthPerformance)).OverridePropertyName("OneMonthPerformance");
            // Isin and Wkn are checked for presence only, not format; a value of "x" passes.
            RuleFor(x => x).Must(p => !string.IsNullOrEmpty(p.Isin)).OverridePropertyName("Isin");
            RuleFor(x => x).Must(p => !string.IsNullOrEmpty(p.Wkn)).OverridePropertyName("Wkn");
            // KiidDocumentFile is a string here, so only a null or empty reference fails; whether
            // the file exists is not checked.
            RuleFor(x => x).Must(p => !string.IsNullOrEmpty(p.KiidDocumentFile)).OverridePropertyName("KiidDocumentFile");
            // Charges are not bounded or related to each other, so an ExitCharge larger than
            // MaxAnnualCharge still passes.
            RuleFor(x => x).Must(p => !double.IsNaN(p.EntryCharge)).OverridePropertyName("EntryCharge");
            RuleFor(x => x).Must(p => !double.IsNaN(p.ExitCharge)).OverridePropertyName("ExitCharge");
            RuleFor(x => x).Must(p => !double.IsNaN(p.OngoingCharge)).OverridePropertyName("OngoingCharge");
            RuleFor(x => x).Must(p => !double.IsNaN(p.MaxAnnualCharge)).OverridePropertyName("MaxAnnualCharge");
            RuleFor(x => x).Must(p => !double.IsNaN(p.NetExpenseRatio)).OverridePropertyName("NetExpenseRatio");
            // Aga follows the same NaN-only rule as the charges above.
            RuleFor(x => x).Must(p => !double.IsNaN(p.Aga)).OverridePropertyName("Aga");
            RuleFor(x => x).Must(p => !string.IsNullOrEmpty(p.PortfolioType)).OverridePropertyName("PortfolioType");
            RuleFor(x => x).Must(p => !string.IsNullOrEmpty(p.FundClassification)).OverridePropertyName("FundClassification");
            RuleFor(x => x).Must(p => !string.IsNullOrEmpty(p.AdvisorPayout)).OverridePropertyName("AdvisorPayout");
            // Each commission is split into text, value and multiplier members, each validated
            // independently; an AcquisitionCommission with text but NaN value yields exactly one
            // failure, named AcquisitionCommissionValue.
            RuleFor(x => x).Must(p => !string.IsNullOrEmpty(p.AcquisitionCommission)).OverridePropertyName("AcquisitionCommission");
            RuleFor(x => x).Must(p => !double.IsNaN(p.AcquisitionCommissionValue)).OverridePropertyName("AcquisitionCommissionValue");
            RuleFor(x => x).Must(p => !string.IsNullOrEmpty(p.AcquisitionCommissionMultiplier)).OverridePropertyName("AcquisitionCommissionMultiplier");
            RuleFor(x => x).Must(p => !string.IsNullOrEmpty(p.SubsequentCommission)).OverridePropertyName("SubsequentCommission");
            RuleFor(x => x).Must(p => !double.IsNaN(p.SubsequentCommissionValue)).OverridePropertyName("SubsequentCommissionValue");
            RuleFor(x => x).Must(p => !string.IsNullOrEmpty(p.SubsequentCommissionMultiplier)).OverridePropertyName("SubsequentCommissionMultiplier");
            // The care commission follows the same three-part pattern as the acquisition and
            // subsequent commissions.
            RuleFor(x => x).Must(p => !string.IsNullOrEmpty(p.CareCommission)).OverridePropertyName("CareCommission");
            RuleFor(x => x).Must(p => !double.IsNaN(p.CareCommissionValue)).OverridePropertyName("CareCommissionValue");
            RuleFor(x => x).Must(p => !string.IsNullOrEmpty(p.CareCommissionMultiplier)).OverridePropertyName("CareCommissionMultiplier");
            // AdvisorPayout is checked as text above, while its value and scale are doubles
            // checked here for NaN only, so a scale of 0 passes.
            RuleFor(x => x).Must(p => !double.IsNaN(p.AdvisorPayoutValue)).OverridePropertyName("AdvisorPayoutValue");
            RuleFor(x => x).Must(p => !double.IsNaN(p.AdvisorPayoutScale)).OverridePropertyName("AdvisorPayoutScale");
        }
    }
}
