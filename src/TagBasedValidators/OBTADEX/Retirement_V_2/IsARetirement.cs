/*
 * Validates a Retirement entity with FluentValidation. The constructor registers the property
 * rules once, and IsSatisfiedby later runs them through Validate and returns the collected result.
 * All rules sit inside one When block that applies only when the object's runtime type is exactly
 * Retirement. Title, Type, PensionAmount, StartDate and EndDate are checked on every such object.
 * Optional text fields are checked only when non-empty, and optional numbers only when not NaN.
 * Each chain stops at its first failing check, so a chain adds at most one message.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.OBTADEX;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.TagValidator;
using System;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators.TagBasedValidators.OBTADEX
{
    public class IsARetirement : ITagSpecificValidator<Retirement>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        /// <summary>
        /// Read only by IsLoginUser, which tests whether its UserId is set.
        /// </summary>
        private readonly SecurityContext siteToken;

        /// <summary>
        /// Rules are registered here rather than per call, so they are fixed for the lifetime of
        /// the instance. The three dependencies are stored before any rule is added.
        /// </summary>
        public IsARetirement(IValidationRepository validationRepository, ISimpleLogger ecapLogger,
            SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // The exact-type comparison means an instance of a subclass of Retirement matches no
            // rule. Validate then returns a result with no errors for it.
            this.When(model => model.GetType() == typeof(Retirement), () =>
            {
                // StopOnFirstFailure makes the three checks run in order. If IsValid fails, only
                // ERR_MSG_REQUIRED is reported and the length checks are skipped.
                this.RuleFor(p => p.Title)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(p => p.IsValid())
                    .WithMessage("ERR_MSG_REQUIRED")
                    .Must(p => p.IsLengthMinOne())
                    .WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                    .Must(p => p.IsLengthMaxFifty())
                    .WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");

                // Type is required here and also selects, at the InterestRate block, whether an
                // interest rate must be present.
                this.RuleFor(p => p.Type)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(p => p.IsValid())
                    .WithMessage("ERR_MSG_REQUIRED")
                    .Must(p => p.IsValidRetirementPlan())
                    .WithMessage("ERR_MSG_INVALID_RETIREMENT_PLAN");

                // A null or empty ContractNumber skips these checks entirely, so the field is
                // optional. Only a non-empty value is length-checked.
                this.When(p => !string.IsNullOrEmpty(p.ContractNumber), () =>
                {
                    this.RuleFor(p => p.ContractNumber)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(p => p.IsLengthMinOne())
                        .WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                        .Must(p => p.IsLengthMaxThirty())
                        .WithMessage("ERR_MSG_MAX_LENGTH_THIRTY");
                });

                // NaN serves as the "not supplied" value for optional numbers. For example,
                // EstimatedAmount NaN gives no error, while -5 gives ERR_MSG_MINIMUM_VALUE_ZERO
                // and never reaches the maximum check.
                this.When(p => !double.IsNaN(p.EstimatedAmount), () =>
                {
                    this.RuleFor(p => p.EstimatedAmount)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(p => p.IsPositiveValue())
                        .WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO")
                        .Must(p => p.IsValueMaxEighteenDigit())
                        .WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHTEEN_DIGIT");
                });

                this.When(p => !double.IsNaN(p.AnnualPayment), () =>
                {
                    this.RuleFor(p => p.AnnualPayment)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(p => p.IsPositiveValue())
                    .WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO")
                    .Must(p => p.IsValueMaxEighteenDigit())
                    .WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHTEEN_DIGIT");
                });

                // The same guard pattern as the amounts above, but the upper check is
                // IsValueMaxTwentyFive instead of the eighteen-digit check.
                this.When(p => !double.IsNaN(p.AnnualPaymentIncrementRate), () =>
                {
                    this.RuleFor(p => p.AnnualPaymentIncrementRate)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(p => p.IsPositiveValue())
                    .WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO")
                    .Must(p => p.IsValueMaxTwentyFive())
                    .WithMessage("ERR_MSG_MAXIMUM_VALUE_TWENTY_FIVE");
                });

                this.When(p => !double.IsNaN(p.MonthlyPension), () =>
                {
                    this.RuleFor(p => p.MonthlyPension)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(p => p.IsPositiveValue())
                    .WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO")
                    .Must(p => p.IsValueMaxEighteenDigit())
                    .WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHTEEN_DIGIT");
                });

                // PensionAmount has no NaN guard, so it is always checked. A value that fails
                // IsValid reports ERR_MSG_REQUIRED before the minimum and maximum checks.
                this.RuleFor(p => p.PensionAmount)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(p => p.IsValid())
                    .WithMessage("ERR_MSG_REQUIRED")
                    .Must(p => p.IsValueMinTen())
                    .WithMessage("ERR_MSG_MINIMUM_VALUE_TEN")
                    .Must(p => p.IsValueMaxEightDigit())
                    .WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT");

                // The == comparison is exact and case-sensitive. Type "PENSION_WITH_INTEREST"
                // triggers the InterestRate rules, but "pension_with_interest" or any other plan
                // does not, and then InterestRate is not checked at all.
                this.When(p => p.Type == "PENSION_WITH_INTEREST" || p.Type == "ONE_TYPE_INVESTMENT_WITH_INTEREST", () =>
                {
                    this.RuleFor(p => p.InterestRate)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(p => p.IsValid())
                    .WithMessage("ERR_MSG_REQUIRED")
                    .Must(p => p.IsValueMinZeroPointOne())
                    .WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO_POINT_ONE")
                    .Must(p => p.IsValueMaxTwentyFive())
                    .WithMessage("ERR_MSG_MAXIMUM_VALUE_TWENTY_FIVE");
                });

                // Term uses IsPositiveIntValue rather than IsPositiveValue, with the eight-digit
                // upper check, and is skipped when NaN.
                this.When(p => !double.IsNaN(p.Term), () =>
                {
                    this.RuleFor(p => p.Term)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(p => p.IsPositiveIntValue())
                    .WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO")
                    .Must(p => p.IsValueMaxEightDigit())
                    .WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT");
                });

                // NotNull reports ERR_MSG_REQUIRED for a null value and stops the chain, so
                // IsValidDateTime is only called on a non-null date.
                this.RuleFor(p => p.StartDate)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .NotNull()
                    .WithMessage("ERR_MSG_REQUIRED")
                    .Must(p => p.IsValidDateTime())
                    .WithMessage("ERR_MSG_INVALID_DATE");

                // Same two-step check as StartDate; no rule here compares EndDate with StartDate.
                this.RuleFor(p => p.EndDate)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .NotNull()
                    .WithMessage("ERR_MSG_REQUIRED")
                    .Must(p => p.IsValidDateTime())
                    .WithMessage("ERR_MSG_INVALID_DATE");

                // Optional like Term, with IsValueMaxSixtyFive as the upper check.
                this.When(p => !double.IsNaN(p.RetirementAge), () =>
                {
                    this.RuleFor(p => p.RetirementAge)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(p => p.IsPositiveIntValue())
                    .WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO")
                    .Must(p => p.IsValueMaxSixtyFive())
                    .WithMessage("ERR_MSG_MAXIMUM_VALUE_SIXTY_FIVE");
                });

                // The same ContractNumber checks as the earlier block, registered again. Both
                // registrations run, so one bad value produces the matching message once from
                // each.
                this.When(p => !string.IsNullOrEmpty(p.ContractNumber), () =>
                {
                    this.RuleFor(p => p.ContractNumber)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(p => p.IsLengthMinOne())
                        .WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                        .Must(p => p.IsLengthMaxThirty())
                        .WithMessage("ERR_MSG_MAX_LENGTH_THIRTY");
                });

                this.When(p => !string.IsNullOrEmpty(p.Provider), () =>
                {
                    this.RuleFor(p => p.Provider)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(p => p.IsLengthMinOne())
                        .WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                        .Must(p => p.IsLengthMaxThirty())
                        .WithMessage("ERR_MSG_MAX_LENGTH_THIRTY");
                });

                this.When(p => !string.IsNullOrEmpty(p.Source), () =>
                {
                    this.RuleFor(p => p.Source)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(p => p.IsLengthMinOne())
                        .WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                        .Must(p => p.IsLengthMaxThirty())
                        .WithMessage("ERR_MSG_MAX_LENGTH_THIRTY");
                });

                // A non-empty PersonId must pass IsValidGuid, or the result gets
                // ERR_MSG_INVALID_ID; an empty one is not checked.
                this.When(p => !string.IsNullOrEmpty(p.PersonId), () =>
                {
                    this.RuleFor(p => p.PersonId)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(p => p.IsValidGuid())
                        .WithMessage("ERR_MSG_INVALID_ID");
                });

                // Description allows far more text than the other optional strings, using
                // IsLengthMaxTwentyFiveHundred as its upper check.
                this.When(p => !string.IsNullOrEmpty(p.Description), () =>
                {
                    this.RuleFor(p => p.Description)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(p => p.IsLengthMinOne())
                        .WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                        .Must(p => p.IsLengthMaxTwentyFiveHundred())
                        .WithMessage("ERR_MSG_MAX_LENGTH_TWENTY_FIVE_HUNDRED");
                });

                // Because of the guard, an empty Notes value passes, while a short non-empty one
                // such as "hello" reaches IsLengthMinTen and reports ERR_MSG_MIN_LENGTH_TEN.
                this.When(p => !string.IsNullOrEmpty(p.Notes), () =>
                {
                    this.RuleFor(p => p.Notes)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(p => p.IsLengthMinTen())
                        .WithMessage("ERR_MSG_MIN_LENGTH_TEN")
                        .Must(p => p.IsLengthMaxTwoFifty())
                        .WithMessage("ERR_MSG_MAX_LENGTH_TWO_FIFTY");
                });

                // Uses the fifty-limit checks, the same pair as Title, but only when the value is
                // non-empty.
                this.When(p => !string.IsNullOrEmpty(p.ProductPartnerDescription), () =>
                {
                    this.RuleFor(p => p.ProductPartnerDescription)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(p => p.IsLengthMinOne())
                        .WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                        .Must(p => p.IsLengthMaxFifty())
                        .WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");
                });
            });
        }

        /// <summary>
        /// Ignores both arguments and returns true exactly when the security context carries a
        /// non-null UserId.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return this.siteToken.UserId != null;
        }

        /// <summary>
        /// Runs every rule registered in the constructor against the entity. The returned result
        /// lists each failing chain's message.
        /// </summary>
        public override ValidationResult IsSatisfiedby(Retirement entity)
        {
            return this.Validate(entity);
        }
    }
}
