/*
 * Checks the CorporateName and Address text fields of the entity. Each is read as a string and,
 * when non-empty, passed to ValidatorHelpers.IsTextLengthValid. Each field that fails adds one
 * ValidationFailure under its own key, and the list becomes the ValidationResult.
 */
using System.Collections.Generic;
using FluentValidation.Results;
using Selise.Ecap.Entity;
using Selise.Ecap.SimpleLogger.Contracts;
using Selise.Ecap.TagValidator;

namespace TagValidators.MigratedFromWorkflow.SpecificMandateForInformationDisclosure
{
    public class SpecificMandateForInformationDisclosureIdentityActivityTagValidator : ITagSpecificValidator
    {
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            var validationList = new List<ValidationFailure>();

            var data = JsonHelpers.GetValue<string>(entity, "CorporateName");
            // A null or empty value is skipped, so a missing field is not reported.
            if (!string.IsNullOrEmpty(data))
            {
                if (!ValidatorHelpers.IsTextLengthValid(data))
                    validationList.Add(new ValidationFailure("CorporateName", "Maximum character exceeded."));
            }

            var data2 = JsonHelpers.GetValue<string>(entity, "Address");
            if (!string.IsNullOrEmpty(data2))
            {
                if (!ValidatorHelpers.IsTextLengthValid(data2))
                    validationList.Add(new ValidationFailure("Address", "Maximum character exceeded."));
            }


            // The result holds no failures when both fields are absent or pass.
            return new ValidationResult(validationList);
        }
    }
}
