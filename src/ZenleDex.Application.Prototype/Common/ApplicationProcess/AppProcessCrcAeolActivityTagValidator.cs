/*
 * Checks a two-person contact and address form: every name and address field gets a length check,
 * and both birth dates must pass IsValidDate. Each check runs only when its field holds a value,
 * so blank fields never fail. Failures from both loops are gathered into one ValidationResult,
 * text failures first and then date failures.
 */
using System.Collections.Generic;
using FluentValidation.Results;
using Selise.Ecap.Entity;
using Selise.Ecap.TagValidator;

namespace TagValidators.MigratedFromWorkflow.ApplicationProcess
{
    public class AppProcessCrcAeolActivityTagValidator : ITagSpecificValidator
    {
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            var  validationFailures = new List<ValidationFailure>();

            foreach (var textField in textFields)
            {
                var value = entity.GetValue<string>(textField);
                if (!string.IsNullOrEmpty(value) && !value.IsTextLengthValid())
                {
                    validationFailures.Add(new ValidationFailure(textField, "Maximum character exceeded."));
                }
            }

            // Dates are stored as strings, so IsValidDate decides which formats are accepted; an
            // empty date is skipped rather than treated as invalid.
            foreach (var dateField in dateFields)
            {
                var value = entity.GetValue<string>(dateField);
                if (!string.IsNullOrEmpty(value) && !value.IsValidDate())
                {
                    validationFailures.Add(new ValidationFailure(dateField, "Invalid Date."));
                }
            }
            return new ValidationResult(validationFailures);
        }
        /// <summary>
        /// Fields ending in "C2" belong to the second person and are checked the same way as the
        /// first person's fields, with no condition.
        /// </summary>
        private readonly string[] textFields = new[]
        {
            "CrcAeolCp1FirstName",
            "CrcAeolCp1FamilyName",
            "CrcAeolCp1Address",
            "CrcAeolCp1CityTown",
            "CrcAeolCp1PostalCode",
            "CrcAeolCp1Country",
            "CrcAeolCp1FirstNameC2",
            "CrcAeolCp1FamilyNameC2",
            "CrcAeolCp1AddressC2",
            "CrcAeolCp1CityTownC2",
            "CrcAeolCp1PostalCodeC2",
            "CrcAeolCp1CountryC2",
            "CrcAeolRelationshipToOther"
        };

        /// <summary>
        /// One birth date per person; both are optional but must be valid when given.
        /// </summary>
        private readonly string[] dateFields = new[]
        {
            "CrcAeolDateOfBirth",
            "CrcAeolDateOfBirthC2",
        };
    }
}
