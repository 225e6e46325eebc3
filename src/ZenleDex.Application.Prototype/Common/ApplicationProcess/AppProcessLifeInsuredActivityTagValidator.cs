/*
 * Validates text and birth-date fields for up to four insured lives by building field names from a
 * base name plus a suffix. The nested loops check every base text name with every suffix, giving
 * 40 field names, and each is length-checked only when filled. Birth dates are listed in full in
 * dateFields and must pass IsValidDate when present. All failures are returned together.
 */
using System.Collections.Generic;
using FluentValidation.Results;
using Selise.Ecap.Entity;
using Selise.Ecap.TagValidator;

namespace TagValidators.MigratedFromWorkflow.ApplicationProcess
{
    public class AppProcessLifeInsuredActivityTagValidator : ITagSpecificValidator
    {
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            var validationFailures = new List<ValidationFailure>();

            // The outer loop runs over suffixes, so failures are grouped by life: all checks for
            // the first life come before those for the second.
            foreach (var suffix in suffixes)
            {
                foreach (var textField in textFields)
                {
                    // The concatenated name is both read from the entity and used as the failure's
                    // property name; for example "LISurname" + "2nd" gives "LISurname2nd".
                    var value = entity.GetValue<string>(textField + suffix);
                    if (!string.IsNullOrEmpty(value) && !value.IsTextLengthValid())
                    {
                        validationFailures.Add(new ValidationFailure(textField + suffix, "Maximum character exceeded."));
                    }
                }
            }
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

        private readonly string[] textFields = new[]
        {
            "LISurname",
            "LIFirstName",
            "LIStreetName",
            "LIPostcode",
            "LICountry",
            "LIPlaceOfBirth",
            "LINationality",
            "LIMaritalStatus",
            "LIRelationship",
            "LIFirstNationality"
        };

        /// <summary>
        /// The empty suffix stands for the first insured life, whose fields carry the bare base
        /// name.
        /// </summary>
        private readonly string[] suffixes = new[]
        {
            "",
            "2nd",
            "3rd",
            "4th"
        };

        /// <summary>
        /// Written out in full rather than built from suffixes, so these names must stay in line
        /// with the suffix convention by hand.
        /// </summary>
        private readonly string[] dateFields = new[]
        {
            "LIBirthDate",
            "LIBirthDate2nd",
            "LIBirthDate3rd",
            "LIBirthDate4th",
        };
    }
}
