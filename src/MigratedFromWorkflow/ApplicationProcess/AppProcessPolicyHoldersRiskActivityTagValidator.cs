/*
 * Length-checks two optional free-text fields of the policyholder risk section, skipping empty
 * values, and returns any failures as a ValidationResult.
 */
using FluentValidation.Results;
using Selise.Ecap.Entity;
using Selise.Ecap.TagValidator;


using System.Collections.Generic;

namespace TagValidators.MigratedFromWorkflow.ApplicationProcess
{
    public class AppProcessPolicyHoldersRiskActivityTagValidator : ITagSpecificValidator
    {



        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            var validationFailures = new List<ValidationFailure>();

            foreach (var field in textFields)
            {
                var value = JsonHelpers.GetValue<string>(entity, field);
                if (!string.IsNullOrEmpty(value))
                {
                    if (!ValidatorHelpers.IsTextLengthValid(value))
                    {
                        validationFailures.Add(new ValidationFailure(field, "Maximum character exceeded."));
                    }
                }
            }


            return new ValidationResult(validationFailures);
        }

        #region Non-Required Fields

        /// <summary>
        /// Keys of the optional risk-section text fields; a key added here is length-checked only
        /// when it holds a value, and is never required.
        /// </summary>
        private readonly string[] textFields =
     {
          "PHRSuitabilitySectionAdditionalInfoValue",
            "PHRConfirmationSuitabilityUnsuitableValue"
        };

        #endregion
    }
}
