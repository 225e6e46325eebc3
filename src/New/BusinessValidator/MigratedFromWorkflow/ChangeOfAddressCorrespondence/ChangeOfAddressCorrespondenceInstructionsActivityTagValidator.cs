/*
 * Checks the optional third-person and applicant address lines for a correspondence change of
 * address. It only applies ValidatorHelpers.IsTextLengthValid to fields that hold a value, so an
 * entity with every field empty passes with no failures.
 */
using System.Collections.Generic;
using FluentValidation.Results;
using Dalsalix.Ecap.Entity;
using System.Data;
using Dalsalix.Ecap.TagValidator;
namespace TagValidators.MigratedFromWorkflow.ChangeOfAddressCorrespondence
{
    public class ChangeOfAddressCorrespondenceInstructionsActivityTagValidator : ITagSpecificValidator
    {
        readonly string[] textFields = new string[] {
           "ThirdPersonName", "ThirdPersonStreetAndNumber", "ThirdPersonPostcodeAndTownOrCity", "ApplicantStreetAndNumber", "ApplicantPostcodeAndTownOrCity"
           };
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            List<ValidationFailure> errors = new List<ValidationFailure>();
            foreach (var key in textFields)
            {
                var validTextValue = JsonHelpers.GetValue<string>(entity, key);
                // Empty or missing values are skipped, so none of these fields is required here.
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
