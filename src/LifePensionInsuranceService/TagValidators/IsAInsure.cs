/*
 * Validates an Insure entity with FluentValidation rules that are registered once in the
 * constructor and run each time IsSatisfiedby calls Validate. Title is the only property checked
 * unconditionally. Every other property is checked only when it carries a value, so null, empty
 * strings and NaN numbers pass without error. Each property's chain stops at its first failing
 * check, so a property yields at most one error key. The checks come from ValidatorHelpers, and
 * the whole rule set applies only when the runtime type is exactly Insure.
 */
using TagValidators.MigratedFromWorkflow;
namespace TagValidators
{
    using FluentValidation;
    using FluentValidation.Results;
    using Selise.Ecap.Entities.PrimaryEntities.BAS;
    using Selise.Ecap.Entities.PrimaryEntities.DMS;
    using Selise.Ecap.Entities.PrimaryEntities.PACT;
    using Selise.Ecap.Entities.PrimaryEntities.SLSN;
    using Selise.Ecap.GraphQL.TagValidator;
    using Selise.Ecap.Infrastructure;
    using System;
    using Microsoft.Extensions.Logging;
    using Selise.Ecap.GraphQL.Entity;

    /// <summary>
    /// Tag-specific validator for Insure. Its base type supplies RuleFor, When and Validate, so the
    /// rules registered below accumulate on this instance and every later call to IsSatisfiedby
    /// reuses them.
    /// </summary>
    public class IsAInsure : ITagSpecificValidator<Insure>
    {
        private readonly IValidationRepository validationRepository;
        /// <summary>
        /// Source of the current security context. IsLoginUser reads it on each call rather than
        /// caching a result, so the answer reflects the context at the moment of the call.
        /// </summary>
        private readonly ISecurityContextProvider siteToken;

        /// <summary>
        /// Both dependencies are stored first and the rule set is declared afterwards. Because
        /// registration happens here, constructing a new instance builds the rules again, while
        /// validating repeatedly with one instance does not.
        /// </summary>
        public IsAInsure(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;


            // The outer condition compares the runtime type exactly, not with an is-check. An
            // object of a type derived from Insure therefore skips every rule inside this block
            // and comes back with no errors. All the rules below share this single condition,
            // which is evaluated on each Validate call.
            When(model => model.GetType() == typeof(Insure), () =>
            {
                // Title has no trailing When, so it is the one property checked on every Insure.
                // With StopOnFirstFailure, a Title rejected by IsValid reports only
                // ERR_MSG_REQUIRED and never reaches the length checks. A Title that passes
                // IsValid but fails IsLengthMaxFifty reports only ERR_MSG_MAX_LENGTH_FIFTY.
                RuleFor(p => p.Title).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE").Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");
                // A trailing When guards every validator before it in the chain, so a null or
                // empty ContractNumber produces no error at all. Only a non-empty value is passed
                // on, first to the min-one check and then to the max-thirty check.
                RuleFor(p => p.ContractNumber).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE").Must(ValidatorHelpers.IsLengthMaxThirty).WithMessage("ERR_MSG_MAX_LENGTH_THIRTY")
                    .When(p => !string.IsNullOrEmpty(p.ContractNumber));
                // Dates are checked only when present, with a single IsValidDateTime check. A null
                // StartDate is accepted, and a present value either passes or yields
                // ERR_MSG_INVALID_DATE.
                RuleFor(p => p.StartDate).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_INVALID_DATE")
                    .When(p => p.StartDate.HasValue);
                RuleFor(p => p.EndDate).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_INVALID_DATE")
                    .When(p => p.EndDate.HasValue);
                // Numeric fields are nullable doubles, and the guard skips both null and NaN, so
                // NaN never reaches IsPositiveValue. For example, MaturityBenefits = double.NaN
                // produces no error. A present number is tested by IsPositiveValue first and
                // reaches IsValueMaxSixDigit only if that check passes.
                RuleFor(p => p.MaturityBenefits).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO").Must(ValidatorHelpers.IsValueMaxSixDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_SIX_DIGIT")
                    .When(p => p.MaturityBenefits.HasValue && !Double.IsNaN(p.MaturityBenefits.Value));
                // PremiumFrequency uses the fifty-character message pair. The guard removes null
                // and empty strings before IsLengthMinOne runs.
                RuleFor(p => p.PremiumFrequency).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE").Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY")
                    .When(p => !string.IsNullOrEmpty(p.PremiumFrequency));
                // PremiumAmount and the PaymentSum rule on the next line share the same pair of
                // checks. Their upper bound comes from IsValueMaxTenDigit, reported under the
                // ten-digit message key.
                RuleFor(p => p.PremiumAmount).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO").Must(ValidatorHelpers.IsValueMaxTenDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_TEN_DIGIT")
                    .When(p => p.PremiumAmount.HasValue && !Double.IsNaN(p.PremiumAmount.Value));
                RuleFor(p => p.PaymentSum).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO").Must(ValidatorHelpers.IsValueMaxTenDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_TEN_DIGIT").When(p => p.PaymentSum.HasValue && !Double.IsNaN(p.PaymentSum.Value));
                // Provider, Source and Term share the min-one and max-thirty pair. Each is skipped
                // entirely when null or empty, so only non-empty text reaches the helpers.
                RuleFor(p => p.Provider).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE").Must(ValidatorHelpers.IsLengthMaxThirty).WithMessage("ERR_MSG_MAX_LENGTH_THIRTY")
                    .When(p => !string.IsNullOrEmpty(p.Provider));
                RuleFor(p => p.Source).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE").Must(ValidatorHelpers.IsLengthMaxThirty).WithMessage("ERR_MSG_MAX_LENGTH_THIRTY")
                    .When(p => !string.IsNullOrEmpty(p.Source));
                // Both identifier fields are strings checked only with IsValidGuid. An empty
                // string is skipped by the guard rather than reported as ERR_MSG_INVALID_ID, so a
                // missing id is allowed.
                RuleFor(p => p.ConnectedAsset).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_INVALID_ID")
                    .When(p => !string.IsNullOrEmpty(p.ConnectedAsset));
                RuleFor(p => p.PersonId).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_INVALID_ID")
                    .When(p => !string.IsNullOrEmpty(p.PersonId));
                RuleFor(p => p.Term).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE").Must(ValidatorHelpers.IsLengthMaxThirty).WithMessage("ERR_MSG_MAX_LENGTH_THIRTY")
                    .When(p => !string.IsNullOrEmpty(p.Term));
                // Notes is the only text field whose lower bound is above one. A non-empty value
                // goes to IsLengthMinTen first, so a short note reports ERR_MSG_MIN_LENGTH_TEN and
                // is never checked against the upper bound.
                RuleFor(p => p.Notes).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsLengthMinTen).WithMessage("ERR_MSG_MIN_LENGTH_TEN").Must(ValidatorHelpers.IsLengthMaxOneThousand).WithMessage("ERR_MSG_MAX_LENGTH_ONE_THOUSAND")
                    .When(p => !string.IsNullOrEmpty(p.Notes));
                // PaidTillDate is a nullable double, not a date. It therefore gets the numeric
                // pair, IsPositiveValue then IsValueMaxEighteenDigit, under the same null-and-NaN
                // guard.
                RuleFor(p => p.PaidTillDate).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO").Must(ValidatorHelpers.IsValueMaxEighteenDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHTEEN_DIGIT")
                    .When(p => p.PaidTillDate.HasValue && !Double.IsNaN(p.PaidTillDate.Value));
                // PaymentDate follows the date pattern: it is skipped when null, and a present
                // value must pass IsValidDateTime.
                RuleFor(p => p.PaymentDate).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_INVALID_DATE")
                    .When(p => p.PaymentDate.HasValue);
                // ProductPartnerDescription, and the Vunr and Status rules below it, use the
                // fifty-character message pair. Like every optional text field, each is skipped
                // when null or empty.
                RuleFor(p => p.ProductPartnerDescription).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE").Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY")
                    .When(p => !string.IsNullOrEmpty(p.ProductPartnerDescription));
                RuleFor(p => p.Vunr).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE").Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY")
                    .When(p => !string.IsNullOrEmpty(p.Vunr));
                RuleFor(p => p.Status).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE").Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY")
                    .When(p => !string.IsNullOrEmpty(p.Status));
                // From here on, most numeric rules use IsValueMaxEightDigit as the upper bound.
                // Each keeps the same null-and-NaN guard, written on the same chain.
                RuleFor(p => p.GrossPremium).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO").Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_SIX_DIGIT")
                    .When(p => p.GrossPremium.HasValue && !Double.IsNaN(p.GrossPremium.Value));
                RuleFor(p => p.NetPremium).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO").Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_SIX_DIGIT").When(p => p.NetPremium.HasValue && !Double.IsNaN(p.NetPremium.Value));
                // The employer contribution and the tax discount amount on the next line are
                // judged by the same helper pair. The first failing check supplies the only
                // message for that property.
                RuleFor(p => p.EmployerContributionAmount).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO").Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_SIX_DIGIT").When(p => p.EmployerContributionAmount.HasValue && !Double.IsNaN(p.EmployerContributionAmount.Value));
                RuleFor(p => p.TaxDiscountAmount).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO").Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_SIX_DIGIT").When(p => p.TaxDiscountAmount.HasValue && !Double.IsNaN(p.TaxDiscountAmount.Value));
                RuleFor(p => p.DeathSumInsured).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO").Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_SIX_DIGIT").When(p => p.DeathSumInsured.HasValue && !Double.IsNaN(p.DeathSumInsured.Value));
                // Each sum-insured amount is followed by its own EndOfInsurance date, and the two
                // are validated independently. Either can be present without the other, and
                // neither rule reads its partner's value.
                RuleFor(p => p.DeathSumInsuredEndOfInsurance).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_INVALID_DATE").When(p => p.DeathSumInsuredEndOfInsurance.HasValue);
                RuleFor(p => p.AccidentalDeathSumInsured).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO").Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_SIX_DIGIT").When(p => p.AccidentalDeathSumInsured.HasValue && !Double.IsNaN(p.AccidentalDeathSumInsured.Value));
                RuleFor(p => p.AccidentalDeathSumInsuredEndOfInsurance).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_INVALID_DATE").When(p => p.AccidentalDeathSumInsuredEndOfInsurance.HasValue);
                RuleFor(p => p.DeathDecliningSumInsured).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO").Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_SIX_DIGIT").When(p => p.DeathDecliningSumInsured.HasValue && !Double.IsNaN(p.DeathDecliningSumInsured.Value));
                RuleFor(p => p.DeathDecliningSumInsuredEndOfInsurance).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_INVALID_DATE").When(p => p.DeathDecliningSumInsuredEndOfInsurance.HasValue);
                RuleFor(p => p.FirstDegreeOfDisabilitySumInsured).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO").Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_SIX_DIGIT").When(p => p.FirstDegreeOfDisabilitySumInsured.HasValue && !Double.IsNaN(p.FirstDegreeOfDisabilitySumInsured.Value));
                RuleFor(p => p.FirstDegreeOfDisabilitySumInsuredEndOfInsurance).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_INVALID_DATE").When(p => p.FirstDegreeOfDisabilitySumInsuredEndOfInsurance.HasValue);
                RuleFor(p => p.SecondDegreeOfDisabilitySumInsured).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO").Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_SIX_DIGIT").When(p => p.SecondDegreeOfDisabilitySumInsured.HasValue && !Double.IsNaN(p.SecondDegreeOfDisabilitySumInsured.Value));
                RuleFor(p => p.SecondDegreeOfDisabilitySumInsuredEndOfInsurance).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_INVALID_DATE").When(p => p.SecondDegreeOfDisabilitySumInsuredEndOfInsurance.HasValue);
                RuleFor(p => p.ThirdDegreeOfDisabilitySumInsured).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO").Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_SIX_DIGIT").When(p => p.ThirdDegreeOfDisabilitySumInsured.HasValue && !Double.IsNaN(p.ThirdDegreeOfDisabilitySumInsured.Value));
                RuleFor(p => p.ThirdDegreeOfDisabilitySumInsuredEndOfInsurance).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_INVALID_DATE").When(p => p.ThirdDegreeOfDisabilitySumInsuredEndOfInsurance.HasValue);
                // The daily compensation amounts and their end dates follow the same
                // amount-then-date pairing: numbers through the positive and eight-digit checks,
                // dates through IsValidDateTime.
                RuleFor(p => p.InjuryDailyCompensationAmount).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO").Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_SIX_DIGIT").When(p => p.InjuryDailyCompensationAmount.HasValue && !Double.IsNaN(p.InjuryDailyCompensationAmount.Value));
                RuleFor(p => p.InjuryDailyCompensationEndOfInsurance).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_INVALID_DATE").When(p => p.InjuryDailyCompensationEndOfInsurance.HasValue);
                RuleFor(p => p.EmploymentIncapacityDailyCompensationAmount).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO").Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_SIX_DIGIT").When(p => p.EmploymentIncapacityDailyCompensationAmount.HasValue && !Double.IsNaN(p.EmploymentIncapacityDailyCompensationAmount.Value));
                RuleFor(p => p.EmploymentIncapacityDailyCompensationEndOfInsurance).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_INVALID_DATE").When(p => p.EmploymentIncapacityDailyCompensationEndOfInsurance.HasValue);
                RuleFor(p => p.HospitalizationDailyCompensationAmount).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO").Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_SIX_DIGIT").When(p => p.HospitalizationDailyCompensationAmount.HasValue && !Double.IsNaN(p.HospitalizationDailyCompensationAmount.Value));
                RuleFor(p => p.HospitalizationDailyCompensationEndOfInsurance).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_INVALID_DATE").When(p => p.HospitalizationDailyCompensationEndOfInsurance.HasValue);
                // The injury permanent-consequence variants, with and without progression, are
                // separate properties with separate rules. A value in one never affects the check
                // on the other.
                RuleFor(p => p.InjuryPermanentConsequencesWithProgressionSumInsured).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO").Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_SIX_DIGIT").When(p => p.InjuryPermanentConsequencesWithProgressionSumInsured.HasValue && !Double.IsNaN(p.InjuryPermanentConsequencesWithProgressionSumInsured.Value));
                RuleFor(p => p.InjuryPermanentConsequencesWithProgressionSumInsuredEndOfInsurance).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_INVALID_DATE").When(p => p.InjuryPermanentConsequencesWithProgressionSumInsuredEndOfInsurance.HasValue);
                RuleFor(p => p.InjuryPermanentConsequencesWithoutProgressionSumInsured).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO").Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_SIX_DIGIT").When(p => p.InjuryPermanentConsequencesWithoutProgressionSumInsured.HasValue && !Double.IsNaN(p.InjuryPermanentConsequencesWithoutProgressionSumInsured.Value));
                RuleFor(p => p.InjuryPermanentConsequencesWithoutProgressionSumInsuredEndOfInsurance).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_INVALID_DATE").When(p => p.InjuryPermanentConsequencesWithoutProgressionSumInsuredEndOfInsurance.HasValue);
                RuleFor(p => p.CriticalIllnessSumInsured).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO").Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_SIX_DIGIT").When(p => p.CriticalIllnessSumInsured.HasValue && !Double.IsNaN(p.CriticalIllnessSumInsured.Value));
                RuleFor(p => p.CriticalIllnessSumInsuredEndOfInsurance).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_INVALID_DATE").When(p => p.CriticalIllnessSumInsuredEndOfInsurance.HasValue);
                // InvestmentHorizon goes through the same numeric pair as the money amounts. When
                // present and not NaN, it must pass IsPositiveValue and then IsValueMaxEightDigit.
                RuleFor(p => p.InvestmentHorizon).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO").Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_SIX_DIGIT").When(p => p.InvestmentHorizon.HasValue && !Double.IsNaN(p.InvestmentHorizon.Value));
                RuleFor(p => p.CurrentValue).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO").Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_SIX_DIGIT").When(p => p.CurrentValue.HasValue && !Double.IsNaN(p.CurrentValue.Value));
                // CurrentValueDate is checked on its own, and no rule requires CurrentValue to be
                // present when the date is.
                RuleFor(p => p.CurrentValueDate).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_INVALID_DATE").When(p => p.CurrentValueDate.HasValue);
                RuleFor(p => p.ExpectedRevenue).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO").Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_SIX_DIGIT").When(p => p.ExpectedRevenue.HasValue && !Double.IsNaN(p.ExpectedRevenue.Value));
                // The liability, hull, participation, property and household amounts that follow
                // all reuse the eight-digit numeric pair unchanged.
                RuleFor(p => p.ResponsibilityLimitForPropetyDamage).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO").Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_SIX_DIGIT").When(p => p.ResponsibilityLimitForPropetyDamage.HasValue && !Double.IsNaN(p.ResponsibilityLimitForPropetyDamage.Value));
                RuleFor(p => p.ResponsibilityLimitForBodilyInjury).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO").Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_SIX_DIGIT").When(p => p.ResponsibilityLimitForBodilyInjury.HasValue && !Double.IsNaN(p.ResponsibilityLimitForBodilyInjury.Value));
                RuleFor(p => p.HullPolicyInsuranceSum).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO").Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_SIX_DIGIT").When(p => p.HullPolicyInsuranceSum.HasValue && !Double.IsNaN(p.HullPolicyInsuranceSum.Value));
                RuleFor(p => p.ParticipationAmount).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO").Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_SIX_DIGIT").When(p => p.ParticipationAmount.HasValue && !Double.IsNaN(p.ParticipationAmount.Value));
                RuleFor(p => p.PropertyInsuranceAmount).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO").Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_SIX_DIGIT").When(p => p.PropertyInsuranceAmount.HasValue && !Double.IsNaN(p.PropertyInsuranceAmount.Value));
                RuleFor(p => p.HouseholdInsuranceAmount).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO").Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_SIX_DIGIT").When(p => p.HouseholdInsuranceAmount.HasValue && !Double.IsNaN(p.HouseholdInsuranceAmount.Value));
                RuleFor(p => p.PrivateLiabilityLimitAmount).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO").Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_SIX_DIGIT").When(p => p.PrivateLiabilityLimitAmount.HasValue && !Double.IsNaN(p.PrivateLiabilityLimitAmount.Value));
                // This is the last rule in the block, so any Insure property not named in a
                // RuleFor here is not validated by this class at all. A new field needs its own
                // rule, with a guard that matches its type: null or empty for strings, HasValue
                // for dates, HasValue and not NaN for doubles.
                RuleFor(p => p.RealPropertyHoldingLiabilityLimitAmount).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO").Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_SIX_DIGIT").When(p => p.RealPropertyHoldingLiabilityLimitAmount.HasValue && !Double.IsNaN(p.RealPropertyHoldingLiabilityLimitAmount.Value));

            });
        }

        /// <summary>
        /// Runs every registered rule against the entity and returns the combined ValidationResult.
        /// Errors from different properties accumulate, while each property contributes at most one
        /// error because of its cascade mode. An entity whose runtime type is not exactly Insure
        /// returns a result with no errors.
        /// </summary>
        public override ValidationResult IsSatisfiedby(Insure entity)
        {
            return Validate(entity);
        }

        /// <summary>
        /// The result comes from the current security context alone: true when its UserId is not
        /// null, false otherwise.
        /// </summary>
        private bool IsLoginUser(EntityBase entityBase,string Properties)
        {
            // The context is fetched again on every call, so two calls made under different
            // security contexts can return different answers.
            var securityContext = siteToken.GetSecurityContext();
            return securityContext.UserId != null;
        }

    }
}
