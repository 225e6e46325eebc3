/*
 * Checks an SNAdvisorPromotion against field rules that the constructor registers once, and
 * IsSatisfiedby returns the collected failures. Required text and date fields must be present and
 * well formed. List filters and contract dates are checked only when supplied. Each rule stops at
 * its first failing check, so a property yields at most one error code. IsLoginUser reports
 * whether the current security context carries a user id.
 */
using FluentValidation.Results;
using Dalsalix.Ecap.Entities.Workflow;
using Dalsalix.Ecap.GraphQL.Entity;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;
using FluentValidation;

namespace TagValidators
{
    public class IsASnAdvisorPromotion : ITagSpecificValidator<SNAdvisorPromotion>
    {
        private readonly IValidationRepository validationRepository;
        /// <summary>
        /// Security context source, read by IsLoginUser for the current UserId.
        /// </summary>
        private readonly ISecurityContextProvider siteToken;

        public IsASnAdvisorPromotion(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;

            // The exact runtime type is compared, so none of these rules apply to an instance of a
            // class derived from SNAdvisorPromotion.
            When(model => model.GetType() == typeof(SNAdvisorPromotion), () =>
            {
                // Because of Cascade Stop, a null Name reports only ERR_MSG_REQUIRED and never
                // reaches the length checks. A three-character name fails at the minimum-four
                // check with ERR_MSG_MIN_LENGTH_FOUR.
                RuleFor(p => p.Name)
                .Cascade(CascadeMode.Stop)
                .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_REQUIRED")
                .Must(ValidatorHelpers.IsLengthMinFour).WithMessage("ERR_MSG_MIN_LENGTH_FOUR")
                .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");

                // Same chain as Name, but with no upper length limit.
                RuleFor(p => p.Description)
                .Cascade(CascadeMode.Stop)
                .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_REQUIRED")
                .Must(ValidatorHelpers.IsLengthMinFour).WithMessage("ERR_MSG_MIN_LENGTH_FOUR");

                RuleFor(p => p.StartDate)
                .Cascade(CascadeMode.Stop)
                .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                .Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_INVALID_DATE");

                RuleFor(p => p.EndDate)
                .Cascade(CascadeMode.Stop)
                .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                .Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_INVALID_DATE");

                // The trailing When makes the field optional: null skips both checks, while a
                // supplied value must pass the array check and then the string-array check.
                // CityFilters, PostalCode, PartnerName and ProductType repeat this pattern.
                RuleFor(p => p.Gender)
                .Cascade(CascadeMode.Stop)
                .Must(ValidatorHelpers.IsValidArray).WithMessage("ERR_MSG_ARRAY")
                .Must(ValidatorHelpers.IsValidStringArray).WithMessage("ERR_MSG_STRING_ARRAY")
                .When(p => p.Gender != null);

                RuleFor(p => p.CityFilters)
                .Cascade(CascadeMode.Stop)
                .Must(ValidatorHelpers.IsValidArray).WithMessage("ERR_MSG_ARRAY")
                .Must(ValidatorHelpers.IsValidStringArray).WithMessage("ERR_MSG_STRING_ARRAY")
                .When(p => p.CityFilters != null);

                RuleFor(p => p.PostalCode)
                .Cascade(CascadeMode.Stop)
                .Must(ValidatorHelpers.IsValidArray).WithMessage("ERR_MSG_ARRAY")
                .Must(ValidatorHelpers.IsValidStringArray).WithMessage("ERR_MSG_STRING_ARRAY")
                .When(p => p.PostalCode != null);

                RuleFor(p => p.PartnerName)
                .Cascade(CascadeMode.Stop)
                .Must(ValidatorHelpers.IsValidArray).WithMessage("ERR_MSG_ARRAY")
                .Must(ValidatorHelpers.IsValidStringArray).WithMessage("ERR_MSG_STRING_ARRAY")
                .When(p => p.PartnerName != null);

                // Priority is required and checked as a string, and both failures report
                // ERR_MSG_REQUIRED.
                RuleFor(p => p.Priority)
                .Cascade(CascadeMode.Stop)
                .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_REQUIRED");

                // Unlike StartDate and EndDate, the contract expiry bounds are optional, and
                // IsValidDateTime checks only a supplied value.
                RuleFor(p => p.ContractExpiringMinEndDate)
                .Cascade(CascadeMode.Stop)
                .Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_INVALID_DATE")
                .When(p => p.ContractExpiringMinEndDate != null);

                RuleFor(p => p.ContractExpiringMaxEndDate)
                .Cascade(CascadeMode.Stop)
                .Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_INVALID_DATE")
                .When(p => p.ContractExpiringMaxEndDate != null);

                RuleFor(p => p.ProductType)
                .Cascade(CascadeMode.Stop)
                .Must(ValidatorHelpers.IsValidArray).WithMessage("ERR_MSG_ARRAY")
                .Must(ValidatorHelpers.IsValidStringArray).WithMessage("ERR_MSG_STRING_ARRAY")
                .When(p => p.ProductType != null);

                // A non-null value that fails IsString is reported as ERR_MSG_REQUIRED rather than
                // a type-specific code.
                RuleFor(p => p.SuperProductType)
                .Cascade(CascadeMode.Stop)
                .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_REQUIRED")
                .When(p => p.SuperProductType != null);
            });
        }

        /// <summary>
        /// Runs every registered rule on the entity and returns all failures together in one
        /// ValidationResult instead of throwing.
        /// </summary>
        public override ValidationResult IsSatisfiedby(SNAdvisorPromotion entity)
        {
            return Validate(entity);
        }
        /// <summary>
        /// Returns true only when the current security context has a non-null UserId, and both
        /// parameters are ignored.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.GetSecurityContext().UserId != null;
        }
    }
}
