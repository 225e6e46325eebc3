/*
 * Validates a SNAdvisorPromotion with FluentValidation rules that are registered once in the
 * constructor, and IsSatisfiedby runs them through Validate and returns the collected failures.
 * All rules sit inside one When guard that matches the exact runtime type. Name, Description,
 * StartDate, EndDate and Priority are always checked. Optional numeric fields are skipped when
 * they hold NaN, and optional list and date fields are skipped when null. Each rule chain stops at
 * its first failing check, so a chain adds at most one message key to the result.
 */
using FluentValidation;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.TagValidator;
using Dalsalix.AppSuite.DataDefination.Core.Workflow;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators.TagBasedValidators.OBTADEX
{
    /// <summary>
    /// Implements the tag-specific validator contract for SNAdvisorPromotion, so callers can
    /// validate a promotion through IsSatisfiedby without touching FluentValidation directly.
    /// </summary>
    public class IsASnAdvisorPromotion :ITagSpecificValidator<SNAdvisorPromotion>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;
        /// <summary>
        /// The three dependencies are stored before any rule is registered, and rule registration
        /// happens only here, so one instance can validate many entities.
        /// </summary>
        public IsASnAdvisorPromotion(IValidationRepository validationRepository,
                                    ISimpleLogger ecapLogger,
                                    SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // The guard compares the exact runtime type, not assignability. An instance of a type
            // derived from SNAdvisorPromotion matches no rule and comes back valid with zero
            // failures.
            this.When(model => model.GetType() == typeof(SNAdvisorPromotion), () =>
            {
                // With StopOnFirstFailure, a failed check ends this chain. For example, if IsValid
                // rejects a missing name, only ERR_MSG_REQUIRED is reported and the length checks
                // never run. Both of the first two checks share the same key, so the result does
                // not say which of them failed.
                RuleFor(p => p.Name)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                    .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_REQUIRED")
                    .Must(ValidatorHelpers.IsLengthMinFour).WithMessage("ERR_MSG_MIN_LENGTH_FOUR")
                    .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");

                // Description uses the same required and minimum-length checks as Name, but it has
                // no maximum-length check.
                RuleFor(p => p.Description)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                    .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_REQUIRED")
                    .Must(ValidatorHelpers.IsLengthMinFour).WithMessage("ERR_MSG_MIN_LENGTH_FOUR");

                // StartDate and EndDate are each checked on their own. Nothing here compares one
                // date against the other.
                RuleFor(p => p.StartDate)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                    .Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_INVALID_DATE");

                RuleFor(p => p.EndDate)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                    .Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_INVALID_DATE");

                // NaN means the field was not supplied. For example, PersonMinNetWorth = NaN skips
                // the rule entirely, while 5000 runs both checks, and a failure there reports
                // ERR_MSG_DOUBLE or ERR_MSG_POSITIVE_NUMBER. No min/max pair is compared against
                // each other.
                When(p => !double.IsNaN(p.PersonMinNetWorth), () =>
                {
                    RuleFor(p => p.PersonMinNetWorth)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(ValidatorHelpers.IsValidDouble).WithMessage("ERR_MSG_DOUBLE")
                        .Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_POSITIVE_NUMBER");
                });
                When(p => !double.IsNaN(p.PersonMaxNetWorth), () =>
                {
                    RuleFor(p => p.PersonMaxNetWorth)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(ValidatorHelpers.IsValidDouble).WithMessage("ERR_MSG_DOUBLE")
                        .Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_POSITIVE_NUMBER");
                });

                When(p => !double.IsNaN(p.FinancialBudgetMinIncome), () =>
                {
                    RuleFor(p => p.FinancialBudgetMinIncome)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(ValidatorHelpers.IsValidDouble).WithMessage("ERR_MSG_DOUBLE")
                        .Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_POSITIVE_NUMBER");
                });

                When(p => !double.IsNaN(p.FinancialBudgetMinExpense), () =>
                {
                    RuleFor(p => p.FinancialBudgetMinExpense)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(ValidatorHelpers.IsValidDouble).WithMessage("ERR_MSG_DOUBLE")
                        .Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_POSITIVE_NUMBER");
                });

                // The age fields are guarded with double.IsNaN like the money fields, but their
                // values go through the integer checks, so a non-NaN age must pass IsValidInt
                // before IsPositiveIntValue runs.
                When(p => !double.IsNaN(p.PersonMinAge), () =>
                {
                    RuleFor(p => p.PersonMinAge)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(ValidatorHelpers.IsValidInt).WithMessage("ERR_MSG_INT")
                        .Must(ValidatorHelpers.IsPositiveIntValue).WithMessage("ERR_MSG_POSITIVE_NUMBER");
                });
                When(p => !double.IsNaN(p.PersonMaxAge), () =>
                {
                    RuleFor(p => p.PersonMaxAge)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(ValidatorHelpers.IsValidInt).WithMessage("ERR_MSG_INT")
                        .Must(ValidatorHelpers.IsPositiveIntValue).WithMessage("ERR_MSG_POSITIVE_NUMBER");
                });

                When(p => !double.IsNaN(p.FinancialBudgetMaxIncome), () =>
                {
                    RuleFor(p => p.FinancialBudgetMaxIncome)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(ValidatorHelpers.IsValidDouble).WithMessage("ERR_MSG_DOUBLE")
                        .Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_POSITIVE_NUMBER");
                });

                // A null Gender skips validation. Any non-null value must pass the array check
                // before the element check runs, which reports ERR_MSG_STRING_ARRAY. The same
                // pattern applies to CityFilters, PostalCode, PartnerName and ProductType below.
                When(p => p.Gender != null, () =>
                {
                    RuleFor(p => p.Gender)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(ValidatorHelpers.IsValidArray).WithMessage("ERR_MSG_ARRAY")
                        .Must(ValidatorHelpers.IsValidStringArray).WithMessage("ERR_MSG_STRING_ARRAY");
                });

                When(p => p.CityFilters != null, () =>
                {
                    RuleFor(p => p.CityFilters)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(ValidatorHelpers.IsValidArray).WithMessage("ERR_MSG_ARRAY")
                        .Must(ValidatorHelpers.IsValidStringArray).WithMessage("ERR_MSG_STRING_ARRAY");
                });
                When(p => p.PostalCode != null, () =>
                {
                    RuleFor(p => p.PostalCode)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(ValidatorHelpers.IsValidArray).WithMessage("ERR_MSG_ARRAY")
                        .Must(ValidatorHelpers.IsValidStringArray).WithMessage("ERR_MSG_STRING_ARRAY");
                });
                When(p => p.PartnerName != null, () =>
                {
                    RuleFor(p => p.PartnerName)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(ValidatorHelpers.IsValidArray).WithMessage("ERR_MSG_ARRAY")
                        .Must(ValidatorHelpers.IsValidStringArray).WithMessage("ERR_MSG_STRING_ARRAY");
                });
                When(p => !double.IsNaN(p.PersonMaxNetWorth), () =>
                {
                    RuleFor(p => p.PersonMaxNetWorth)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(ValidatorHelpers.IsValidDouble).WithMessage("ERR_MSG_DOUBLE")
                        .Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_POSITIVE_NUMBER");
                });
                // Priority is required and is validated as a string only, and either failure
                // yields ERR_MSG_REQUIRED.
                RuleFor(p => p.Priority)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                    .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_REQUIRED");

                // The contract-expiry bounds are optional, so null passes. A supplied value only
                // has to pass IsValidDateTime, and the minimum and maximum dates are not compared.
                When(p => p.ContractExpiringMinEndDate != null, () =>
                {
                    RuleFor(p => p.ContractExpiringMinEndDate)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_INVALID_DATE");
                });
                When(p => p.ContractExpiringMaxEndDate != null, () =>
                {
                    RuleFor(p => p.ContractExpiringMaxEndDate)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_INVALID_DATE");
                });
                When(p => p.ProductType != null, () =>
                {
                    RuleFor(p => p.ProductType)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(ValidatorHelpers.IsValidArray).WithMessage("ERR_MSG_ARRAY")
                        .Must(ValidatorHelpers.IsValidStringArray).WithMessage("ERR_MSG_STRING_ARRAY");
                });
                // SuperProductType is checked as a single string rather than an array. Even though
                // the field is optional, a non-null value that fails reports ERR_MSG_REQUIRED.
                When(p => p.SuperProductType != null, () =>
                {
                    RuleFor(p => p.SuperProductType)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_REQUIRED");
                });
            });
        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return this.siteToken.UserId != null;
        }

        /// <summary>
        /// Entry point for callers. It returns a FluentValidation result whose IsValid is true only
        /// when no registered rule produced a failure.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(SNAdvisorPromotion entity)
        {
            // Runs every rule registered in the constructor against the entity, in registration
            // order, and collects each failure with its property name and message key.
            return Validate(entity);
        }
    }
}
