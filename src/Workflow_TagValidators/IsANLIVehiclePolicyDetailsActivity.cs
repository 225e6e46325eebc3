/*
 * Validates the policy details of a ProductOfNLIVehicle. The constructor registers per-field
 * rules, and IsSatisfiedby runs them and returns the FluentValidation result. Each rule stops at
 * its first failing check, so a field reports at most one message. Whether the premium and date
 * rules run depends on the PolicyType string.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Ecap.Entities.Workflow;
using Dalsalix.Ecap.GraphQL.TagValidator;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators
{
    public class IsANLIVehiclePolicyDetailsActivity : ITagSpecificValidator<ProductOfNLIVehicle>
    {
        public IsANLIVehiclePolicyDetailsActivity()
        {
            // This is an exact runtime type check, so an instance of a derived type skips every
            // rule.
            When(model => model.GetType() == typeof(ProductOfNLIVehicle), () => {
                // The checks run in order: required, then minimum length, then maximum length.
                // With CascadeMode.Stop an empty PolicyNumber yields only ERR_MSG_REQUIRED and
                // none of the length messages.
                RuleFor(p => p.PolicyNumber).Cascade(CascadeMode.Stop).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsLengthMinTwo).WithMessage("ERR_MSG_MIN_LENGTH_TWO").Must(ValidatorHelpers.IsLengthMaxThirty).WithMessage("ERR_MSG_MAX_LENGTH_THIRTY");
                RuleFor(p => p.Insurance).Cascade(CascadeMode.Stop).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsLengthMinTwo).WithMessage("ERR_MSG_MIN_LENGTH_TWO").Must(ValidatorHelpers.IsLengthMaxThirty).WithMessage("ERR_MSG_MAX_LENGTH_THIRTY");
                RuleFor(p => p.PaymentFrequency).Cascade(CascadeMode.Stop).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED");
                // Premium is required only when PolicyType equals "new application". The
                // comparison is case-sensitive, so "New Application" skips this rule.
                RuleFor(p => p.Premium).Cascade(CascadeMode.Stop).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").When(p => p.PolicyType == "new application");
                // Only a date that has a value is checked, so a null date is never reported. With
                // both When conditions, a date is validated only when it is present and PolicyType
                // matches.
                RuleFor(p => p.ContractStartDate).Cascade(CascadeMode.Stop).Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_VALID_DATE").When(p => p.ContractStartDate.HasValue).When(p => p.PolicyType == "new application");
                RuleFor(p => p.ContractEndDate).Cascade(CascadeMode.Stop).Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_VALID_DATE").When(p => p.ContractEndDate.HasValue).When(p => p.PolicyType == "new application");
                RuleFor(p => p.NewContractStartDate).Cascade(CascadeMode.Stop).Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_VALID_DATE").When(p => p.NewContractStartDate.HasValue).When(p => p.PolicyType == "change policy");
                RuleFor(p => p.OriginalContractEndDate).Cascade(CascadeMode.Stop).Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_VALID_DATE").When(p => p.OriginalContractEndDate.HasValue).When(p => p.PolicyType == "change policy");
                RuleFor(p => p.NewContractEndDate).Cascade(CascadeMode.Stop).Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_VALID_DATE").When(p => p.NewContractEndDate.HasValue).When(p => p.PolicyType == "change policy");
            });
        }

        public override ValidationResult IsSatisfiedby(ProductOfNLIVehicle entity)
        {
            return Validate(entity);
        }
    }
}
