/*
 * Applies a length check to the two free-text "other" answers on the investment-objectives form
 * when they hold a value, and returns the failures as one ValidationResult. Empty answers pass.
 */
using System.Collections.Generic;
using FluentValidation.Results;
using Selise.Ecap.Entity;
using Selise.Ecap.TagValidator;

namespace TagValidators.MigratedFromWorkflow.ApplicationProcess
{
    public class AppProcessInvestmentObjectivesActivityTagValidator : ITagSpecificValidator
    {
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            var validationFailures = new List<ValidationFailure>();

            foreach (var textField in textFields)
            {
                var value = entity.GetValue<string>(textField);
                if (!string.IsNullOrEmpty(value) && !value.IsTextLengthValid())
                {
                    validationFailures.Add(new ValidationFailure(textField, "Maximum character exceeded."));
                }
            }

            return new ValidationResult(validationFailures);
        }
        /// <summary>
        /// Only these two fields are validated; any other field of the entity is ignored by this
        /// validator.
        /// </summary>
        private readonly string[] textFields = new[]
        {
            "OIObjectInvestmentOtherValue",
            "OIInvestmentRestrictionsOtherValue",
        };
    }
}
