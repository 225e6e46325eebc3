/*
 * Checks the policyholder step of a change of intermediary: the beneficial owner's name and first
 * name must be present and within the text length limit. The current intermediary's details are
 * optional and only length-checked when filled.
 */
using System.Collections.Generic;
using FluentValidation.Results;
using Dalsalix.Ecap.Entity;
using System.Data;
using Dalsalix.Ecap.TagValidator;
namespace TagValidators.MigratedFromWorkflow.ChangeOfIntermediary
{
    public class ChangeIntermediaryPolicyholderActivityTagValidator : ITagSpecificValidator
    {

        /// <summary>
        /// An empty value reports "is required" and is not length-checked, so each key adds at most
        /// one failure.
        /// </summary>
        readonly string[] textRequiredFields = new string[]
        {
            "BeneficialOwnerName",
           "BeneficialOwnerFirstName"
        };

        /// <summary>
        /// These current-intermediary fields are optional, and an empty value adds nothing.
        /// </summary>
        readonly string[] textFields = new string[]
        {
            "CurrentIntermediaryCorporateName",
           "CurrentIntermediaryName", "CurrentIntermediaryFirstName", "CurrentIntermediaryStreetNameAndNumber",
           "CurrentIntermediaryPostCode"
        };
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            List<ValidationFailure> errors = new List<ValidationFailure>();
            foreach (var key in textRequiredFields)
            {
                var validTextValue = JsonHelpers.GetValue<string>(entity, key);
                if (string.IsNullOrEmpty(validTextValue))
                {
                    errors.Add(new ValidationFailure(key, key + " is required"));
                }
                else {
                    if (!ValidatorHelpers.IsTextLengthValid(validTextValue))
                    {

                        errors.Add(new ValidationFailure(key, "Maximum character exceeded."));
                    }}
            }
            foreach (var key in textFields)
            {
                var validTextValue = JsonHelpers.GetValue<string>(entity, key);
                if (!string.IsNullOrEmpty(validTextValue))
                {
                    if (!ValidatorHelpers.IsTextLengthValid(validTextValue))
                    {
                        errors.Add(new ValidationFailure(key, "Maximum character exceeded."));
                    }
                }
            }
            return new ValidationResult(errors);
        }
    }
}
