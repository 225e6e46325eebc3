/*
 * Validates a LossInsurancePolicy by checking the length of its free-text policy-holder fields.
 * The constructor registers one rule per field. Each rule delegates to
 * ValidatorHelpers.IsTextLengthValid and reports the same shared message on failure, and
 * IsSatisfiedby runs the whole rule set through the base Validate. Six fields of the first holder
 * and five of the second are checked, and a null or empty field skips its rule, so blank fields
 * never fail.
 */
using FluentValidation;
using Selise.Ecap.TagValidator;
using Selise.Framework.DataService.Entity.Contracts;
using Selise.AppSuite.DataDefination.Core.Workflow;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.Taxonomy;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators.TagBasedValidators.PRIVALIO
{
    /// <summary>
    /// Defines LossInsurancePolicyTagValidator.
    /// </summary>
    public class LossInsurancePolicyTagValidator : ITagSpecificValidator<LossInsurancePolicy>
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="LossInsurancePolicyTagValidator"/> class.
        /// </summary>
        public LossInsurancePolicyTagValidator()
        {

            // Every rule below shares this message, so all eleven failures read the same; only the
            // property name that FluentValidation attaches to each failure tells them apart.
            string maxLimitExceeded = "Maximum character limit exceeded.";

            // The When guard means the length check runs only for non-empty values: a null or ""
            // policy number produces no error, while any other value goes to IsTextLengthValid.
            RuleFor(p => p.LossInsuranceFirstPolicyHolderPolicyNo).Must(ValidatorHelpers.IsTextLengthValid)
                .WithMessage(maxLimitExceeded).When(p => !string.IsNullOrEmpty(p.LossInsuranceFirstPolicyHolderPolicyNo));
            RuleFor(p => p.LossInsuranceFirstPolicyHolderLastName).Must(ValidatorHelpers.IsTextLengthValid)
                .WithMessage(maxLimitExceeded).When(p => !string.IsNullOrEmpty(p.LossInsuranceFirstPolicyHolderLastName));
            RuleFor(p => p.LossInsuranceFirstPolicyHolderFirstName).Must(ValidatorHelpers.IsTextLengthValid)
                .WithMessage(maxLimitExceeded).When(p => !string.IsNullOrEmpty(p.LossInsuranceFirstPolicyHolderFirstName));
            RuleFor(p => p.LossInsuranceFirstPolicyHolderNumberAndStreetName).Must(ValidatorHelpers.IsTextLengthValid)
                .WithMessage(maxLimitExceeded).When(p => !string.IsNullOrEmpty(p.LossInsuranceFirstPolicyHolderNumberAndStreetName));
            RuleFor(p => p.LossInsuranceFirstPolicyHolderPostcode).Must(ValidatorHelpers.IsTextLengthValid)
                .WithMessage(maxLimitExceeded).When(p => !string.IsNullOrEmpty(p.LossInsuranceFirstPolicyHolderPostcode));
            RuleFor(p => p.LossInsuranceFirstPolicyHolderPlaceOfBirth).Must(ValidatorHelpers.IsTextLengthValid)
                .WithMessage(maxLimitExceeded).When(p => !string.IsNullOrEmpty(p.LossInsuranceFirstPolicyHolderPlaceOfBirth));

            // The second holder's rules mirror the first holder's, except that no policy number is
            // checked for the second holder.
            RuleFor(p => p.LossInsuranceSecondPolicyHolderLastName).Must(ValidatorHelpers.IsTextLengthValid)
                .WithMessage(maxLimitExceeded).When(p => !string.IsNullOrEmpty(p.LossInsuranceSecondPolicyHolderLastName));
            RuleFor(p => p.LossInsuranceSecondPolicyHolderFirstName).Must(ValidatorHelpers.IsTextLengthValid)
                .WithMessage(maxLimitExceeded).When(p => !string.IsNullOrEmpty(p.LossInsuranceSecondPolicyHolderFirstName));
            RuleFor(p => p.LossInsuranceSecondPolicyHolderNumberAndStreetName).Must(ValidatorHelpers.IsTextLengthValid)
                .WithMessage(maxLimitExceeded).When(p => !string.IsNullOrEmpty(p.LossInsuranceSecondPolicyHolderNumberAndStreetName));
            RuleFor(p => p.LossInsuranceSecondPolicyHolderPostcode).Must(ValidatorHelpers.IsTextLengthValid)
                .WithMessage(maxLimitExceeded).When(p => !string.IsNullOrEmpty(p.LossInsuranceSecondPolicyHolderPostcode));
            RuleFor(p => p.LossInsuranceSecondPolicyHolderPlaceOfBirth).Must(ValidatorHelpers.IsTextLengthValid)
                .WithMessage(maxLimitExceeded).When(p => !string.IsNullOrEmpty(p.LossInsuranceSecondPolicyHolderPlaceOfBirth));
        }

        /// <summary>
        /// Determines whether [is satisfiedby] [the specified entity].
        /// </summary>
        /// <param name="entity">The entity.</param>
        /// <returns></returns>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(LossInsurancePolicy entity)
        {

            // Runs every rule registered in the constructor and returns all failures together
            // rather than stopping at the first; an entity that passes every rule yields a result
            // with no errors.
            return base.Validate(entity);
        }

    }
}
