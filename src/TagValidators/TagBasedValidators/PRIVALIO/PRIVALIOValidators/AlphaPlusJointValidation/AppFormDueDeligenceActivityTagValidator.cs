/*
 * Checks three due-diligence text fields of an application form with the shared text-length rule.
 * Each filled field that fails adds one "Maximum character exceeded." failure, and blank fields
 * are accepted.
 */
using System.Collections.Generic;
using FluentValidation.Results;
using Dalsalix.Ecap.Entity;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators.TagBasedValidators.PRIVALIO.AlphaPlusJointValidation
{
    public class AppFormDueDeligenceActivityTagValidator : Dalsalix.Ecap.TagValidator.ITagSpecificValidator
    {
        private readonly string[] firstPolicyHolderTextFields =
        {
            "DDalphaPlusJointDueDiligenceProvdeMore2",
            "DDalphaPlusJointDueDiligenceProvdeMore3",
            "DDalphaPlusJointDueDiligenceProvdeMore4"
        };

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            var errors = new List<ValidationFailure>();
            foreach (var property in firstPolicyHolderTextFields)
            {
                var value = entity.GetValue<string>(property);
                // The length rule runs only for non-empty values, so these fields stay optional.
                if (!string.IsNullOrEmpty(value) && !value.IsTextLengthValid())
                    errors.Add(new ValidationFailure(property, "Maximum character exceeded."));
            }

            return new ValidationResult(errors);
        }
    }
}
