/*
 * Validates the optional details of a new intermediary: text fields by length, fee percentages by
 * value and length, and the phone and email by format and a 50-character cap. Only fields that
 * hold a value are checked, and all failures are gathered into a single ValidationResult.
 */
using System.Collections.Generic;
using FluentValidation.Results;
using Dalsalix.Ecap.Entity;
using System.Data;
using Dalsalix.Ecap.TagValidator;
namespace TagValidators.MigratedFromWorkflow.ChangeOfIntermediary
{
    public class ChangeIntermediaryNewActivityTagValidator : ITagSpecificValidator
    {

        readonly string[] textFields = new string[] {
            "NewIntermediaryCorporateName",
           "NewIntermediaryName", "NewIntermediaryFirstName", "NewIntermediaryStreetNameAndNumber",
           "NewIntermediaryPostCode", "NewIntermediaryTown"
           };

        /// <summary>
        /// The percentage fields are optional, but a filled value must satisfy both IsPercentValue
        /// and IsNumberLengthValid; failing either gives one "is invalid" failure.
        /// </summary>
        readonly string[] percentFields = new string[] { "EvbeRoFeesPercentage","NewIntermediaryFeesPercentage", };

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            List<ValidationFailure> errors = new List<ValidationFailure>();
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

            foreach (var key in percentFields)
            {
                var percentValue = JsonHelpers.GetValue<string>(entity, key);
                if (!string.IsNullOrEmpty(percentValue))
                {
                    if (!ValidatorHelpers.IsPercentValue(percentValue) || !ValidatorHelpers.IsNumberLengthValid(percentValue))
                    {
                        errors.Add(new ValidationFailure(key, key + " is invalid"));
                    }
                }
            }

            // A phone number over 50 characters fails both this combined test and the separate
            // length test below. A 51-character phone therefore yields two failures under
            // NewIntermediaryPhone.
            var newIntermediaryPhone = JsonHelpers.GetValue<string>(entity, "NewIntermediaryPhone");
            if (!string.IsNullOrEmpty(newIntermediaryPhone))
            {
                if (!ValidatorHelpers.IsValidPhoneNumber(newIntermediaryPhone) || newIntermediaryPhone.Length > 50)
                {
                    errors.Add(new ValidationFailure("NewIntermediaryPhone", "NewIntermediaryPhone is invalid"));
                }
                if (newIntermediaryPhone.Length > 50)
                {
                    errors.Add(new ValidationFailure("NewIntermediaryPhone", "Maximum character exceeded."));
                }
            }

            // The email follows the same pattern as the phone: a format or length problem gives
            // "is invalid", and over 50 characters also adds "Maximum character exceeded."
            var newIntermediaryEmail = JsonHelpers.GetValue<string>(entity, "NewIntermediaryEmail");
            if (!string.IsNullOrEmpty(newIntermediaryEmail))
            {
                if (!ValidatorHelpers.isValidEmail(newIntermediaryEmail) || newIntermediaryEmail.Length > 50)
                {
                    errors.Add(new ValidationFailure("NewIntermediaryEmail", "NewIntermediaryEmail is invalid"));
                }
                if (newIntermediaryEmail.Length > 50)
                {
                    errors.Add(new ValidationFailure("NewIntermediaryEmail", "Maximum character exceeded."));
                }
            }

            return new ValidationResult(errors);
        }

    }
}
