/*
 * Validates the health and financial answers for two persons on a joint application. Each listed
 * field is read from the entity as a string and checked only with the shared text-length rule.
 * Each filled field that fails adds one "Maximum character exceeded." failure, and blank fields
 * are accepted.
 */
using System.Collections.Generic;
using FluentValidation.Results;
using Dalsalix.Ecap.Entity;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators.TagBasedValidators.PRIVALIO.AlphaPlusJointValidation
{
    public class AppFormHealthFinancialActivityTagValidator : Dalsalix.Ecap.TagValidator.ITagSpecificValidator
    {
        /// <summary>
        /// The list has two parallel blocks of 17 names, "First" and then "Second", 34 fields in
        /// all. Premium amounts, smoking and alcohol quantities and pregnancy months are all
        /// treated as text, so no numeric range is checked here.
        /// </summary>
        private readonly string[] firstPolicyHolderTextFields =
        {
            "HEFIhealthFinacialFirstInitialPremiumAmount",
            "HEFIhealthFinacialFirstInitialPremiumAmount2",
            "HEFIhealthFinacialFirstAverageSmoke",
            "HEFIhealthFinacialFirstTypeOfTobacco",
            "HEFIhealthFinacialFirstTypeOfAlcohol",
            "HEFIhealthFinacialFirstAverageQuantity",
            "HEFIhealthFinacialFirstIllness",
            "HEFIhealthFinacialFirstRelative",
            "HEFIhealthFinacialFirstDiagnosis",
            "HEFIhealthFinacialFirstDeath",
            "HEFIhealthFinacialFirstPregnancyMonths",
            "HEFIhealthFinacialFirstRegularName",
            "HEFIhealthFinacialFirstRegularAddress",
            "HEFIhealthFinacialFirstRegularReason",
            "HEFIhealthFinacialFirstNonRegularName",
            "HEFIhealthFinacialFirstNonRegularAddress",
            "HEFIhealthFinacialFirstNonRegularReason",

            "HEFIhealthFinacialSecondInitialPremiumAmount",
            "HEFIhealthFinacialSecondInitialPremiumAmount2",
            "HEFIhealthFinacialSecondAverageSmoke",
            "HEFIhealthFinacialSecondTypeOfTobacco",
            "HEFIhealthFinacialSecondTypeOfAlcohol",
            "HEFIhealthFinacialSecondAverageQuantity",
            "HEFIhealthFinacialSecondIllness",
            "HEFIhealthFinacialSecondRelative",
            "HEFIhealthFinacialSecondDiagnosis",
            "HEFIhealthFinacialSecondDeath",
            "HEFIhealthFinacialSecondPregnancyMonths",
            "HEFIhealthFinacialSecondRegularName",
            "HEFIhealthFinacialSecondRegularAddress",
            "HEFIhealthFinacialSecondRegularReason",
            "HEFIhealthFinacialSecondNonRegularName",
            "HEFIhealthFinacialSecondNonRegularAddress",
            "HEFIhealthFinacialSecondNonRegularReason"
        };

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            var errors = new List<ValidationFailure>();
            // The fields are checked in array order, so any failures for the first person come
            // before those for the second.
            foreach (var property in firstPolicyHolderTextFields)
            {
                var value = entity.GetValue<string>(property);
                // A missing or empty value skips the check. A filled field fails only when
                // IsTextLengthValid returns false.
                if (!string.IsNullOrEmpty(value) && !value.IsTextLengthValid())
                    errors.Add(new ValidationFailure(property, "Maximum character exceeded."));
            }

            // The result holds one failure per overlong field and no other kinds of failure.
            return new ValidationResult(errors);
        }
    }
}
