/*
 * Checks the text length of fixed sets of named fields on an entity and reports each field that is
 * too long. Each of the three validators holds its own array of property names. It reads each name
 * from the entity as a string through JsonHelpers and passes non-empty values to
 * ValidatorHelpers.IsTextLengthValid. Failures are collected per field rather than stopping at the
 * first, so one call can report several fields. The validators share no state and keep nothing
 * between calls.
 */
namespace TagValidators.TagBasedValidators.PRIVALIO.AlphaPlusJointValidation
{
    using FluentValidation.Results;
    using Selise.Ecap.Entity;
    using Selise.Ecap.Framework;
    using Selise.Ecap.Infrastructure;
    using Selise.Ecap.SimpleLogger.Contracts;
    using Selise.Ecap.TagValidator;
    using System.Collections.Generic;
    using TagValidators.MigratedFromWorkflow;
    /// <summary>
    /// Covers 24 lifestyle fields: City, Reason, Intended and Frequency for each of the first,
    /// second and third slot. The set appears once for the first insured and once with the
    /// 2ndInsured suffix.
    /// </summary>
    public class AppFormLifestyleActivityTagValidator : ITagSpecificValidator
    {
        private readonly string[] firstPolicyHolderTextFields = new string[]
        {
            "LIfirstAlphaPlusJointLifestyleCity",
            "LIfirstAlphaPlusJointLifestyleReason",
            "LIfirstAlphaPlusJointLifestyleIntended",
            "LIfirstAlphaPlusJointLifestyleFrequency",

            "LIsecondAlphaPlusJointLifestyleCity",
            "LIsecondAlphaPlusJointLifestyleReason",
            "LIsecondAlphaPlusJointLifestyleIntended",
            "LIsecondAlphaPlusJointLifestyleFrequency",

            "LIthirdAlphaPlusJointLifestyleCity",
            "LIthirdAlphaPlusJointLifestyleReason",
            "LIthirdAlphaPlusJointLifestyleIntended",
            "LIthirdAlphaPlusJointLifestyleFrequency",

            "LIfirstAlphaPlusJointLifestyleCity2ndInsured",
            "LIfirstAlphaPlusJointLifestyleReason2ndInsured",
            "LIfirstAlphaPlusJointLifestyleIntended2ndInsured",
            "LIfirstAlphaPlusJointLifestyleFrequency2ndInsured",

            "LIsecondAlphaPlusJointLifestyleCity2ndInsured",
            "LIsecondAlphaPlusJointLifestyleReason2ndInsured",
            "LIsecondAlphaPlusJointLifestyleIntended2ndInsured",
            "LIsecondAlphaPlusJointLifestyleFrequency2ndInsured",

            "LIthirdAlphaPlusJointLifestyleCity2ndInsured",
            "LIthirdAlphaPlusJointLifestyleReason2ndInsured",
            "LIthirdAlphaPlusJointLifestyleIntended2ndInsured",
            "LIthirdAlphaPlusJointLifestyleFrequency2ndInsured"
        };
        /// <summary>
        /// Reads each listed field in array order and adds one failure for each field whose value
        /// fails the length check. For example, if only
        /// LIfirstAlphaPlusJointLifestyleCity2ndInsured and
        /// LIsecondAlphaPlusJointLifestyleCity2ndInsured are too long, the result holds two
        /// failures, each named after its field, and IsValid is false.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            List<ValidationFailure> validationFailures = new List<ValidationFailure>();

            foreach (var propertyName in firstPolicyHolderTextFields)
            {
                var propertyValue = JsonHelpers.GetValue<string>(entity, propertyName);

                // Null and empty values are skipped before the length check, so a missing or blank
                // field never produces a failure.
                if (!string.IsNullOrEmpty(propertyValue) && !ValidatorHelpers.IsTextLengthValid(propertyValue))
                {
                    validationFailures.Add(new ValidationFailure(propertyName, "Maximum character exceeded."));
                }
            }

            return new ValidationResult(validationFailures);
        }
    }

    public class AppFormPolicyDetailsActivityTagValidator : ITagSpecificValidator
    {
        private readonly string[] firstPolicyHolderTextFields = new string[]
        {
            "PHDpolicyDetailsDeathBenefitAmount",
            "PHDpolicyDetailsInitialPremiumAmount"
        };
        /// <summary>
        /// Uses the same loop over two policy detail amount fields. The amounts are read and
        /// length-checked as strings, not as numbers.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            List<ValidationFailure> validationFailures = new List<ValidationFailure>();

            foreach (var propertyName in firstPolicyHolderTextFields)
            {
                var propertyValue = JsonHelpers.GetValue<string>(entity, propertyName);

                if (!string.IsNullOrEmpty(propertyValue) && !ValidatorHelpers.IsTextLengthValid(propertyValue))
                {
                    validationFailures.Add(new ValidationFailure(propertyName, "Maximum character exceeded."));
                }
            }

            return new ValidationResult(validationFailures);
        }
    }

    public class SupplementaryFormAActivityTagValidator : ITagSpecificValidator
    {
        private readonly string[] lengthLimitValidationProperties = new string[]
        {
            "SupApolicyHolderPolicyNo",
            "SupApolicyHolderFullName",
            "SupApolicyHolderUID"
        };
        /// <summary>
        /// Uses the same loop over the three SupA policy holder fields. Each failure carries the
        /// field name, so the caller can tie the message to that input.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            List<ValidationFailure> validationFailures = new List<ValidationFailure>();

            foreach (var propertyName in lengthLimitValidationProperties)
            {
                var propertyValue = JsonHelpers.GetValue<string>(entity, propertyName);

                if (!string.IsNullOrEmpty(propertyValue) && !ValidatorHelpers.IsTextLengthValid(propertyValue))
                {
                    validationFailures.Add(new ValidationFailure(propertyName, "Maximum character exceeded."));
                }
            }

            return new ValidationResult(validationFailures);
        }
    }
}
