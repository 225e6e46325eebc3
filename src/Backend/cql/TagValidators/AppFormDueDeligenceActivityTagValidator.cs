/*
 * Checks three due-diligence text fields for length only. Each is read by name through
 * JsonHelpers, and each non-empty value that ValidatorHelpers.IsTextLengthValid rejects becomes a
 * failure keyed by that name.
 */
using FluentValidation.Results;
using Dalsalix.Ecap.GraphQL.Entity;
using Dalsalix.Ecap.GraphQL.TagValidator;
using System.Collections.Generic;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators
{
    public class AppFormDueDeligenceActivityTagValidator : ITagSpecificValidator
    {
        private readonly string[] firstPolicyHolderTextFields = new string[]
        {
            "DDalphaPlusJointDueDiligenceProvdeMore2",
            "DDalphaPlusJointDueDiligenceProvdeMore3",
            "DDalphaPlusJointDueDiligenceProvdeMore4",
        };

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            var errors = new List<ValidationFailure>();

            // Null or empty values are skipped, so an entity with none of these fields filled
            // returns an empty result.
            foreach (var item in firstPolicyHolderTextFields)
            {
                var value = JsonHelpers.GetValue<string>(entity, item);
                if (!string.IsNullOrEmpty(value) &&
                    !ValidatorHelpers.IsTextLengthValid(value))
                {
                    errors.Add(new ValidationFailure(item, "Maximum character exceeded."));
                }
            }

            return new ValidationResult(errors);
        }
    }
}
