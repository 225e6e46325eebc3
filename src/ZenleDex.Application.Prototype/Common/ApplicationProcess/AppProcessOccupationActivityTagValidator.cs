/*
 * Checks the declarant's occupation details: each text field gets a length check and each date
 * field must pass IsValidDate, with empty fields skipped in both loops. Failures are collected in
 * order, text then dates, and returned as one ValidationResult, which is valid when nothing
 * failed.
 */
using System.Collections.Generic;
using FluentValidation.Results;
using Selise.Ecap.Entity;
using Selise.Ecap.TagValidator;

namespace TagValidators.MigratedFromWorkflow.ApplicationProcess
{
    public class AppProcessOccupationActivityTagValidator : ITagSpecificValidator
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

            // The dates are strings, and an empty one is not an error; only a non-empty value that
            // IsValidDate rejects fails.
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
        /// Includes fields on the spouse or partner and on a relative of the declarant, which are
        /// treated as optional like the rest.
        /// </summary>
        private readonly string[] textFields = new[]
        {
            "OccupationsOfTheDeclarant",
            "OccupationsDescriptionOfTheOccupation",
            "OccupationsNameOfEmployerCompany",
            "OccupationsSectorOrActivity",
            "OccupationsStreetNameAndNumber",
            "OccupationsPostCodeAndTownOrCity",
            "OccupationsCountry",
            "OccupationOfTheSpouseOrPartnerIfMarried",
            "OccupationsFunctionKindIfApplicable",
            "OccupationsDuration",
            "OccupationsCivilCountry",
            "OccupationsOrganization",
            "OccupationsFirstName",
            "OccupationsRelativeNationality",
            "OccupationsRalationshipWithTheDeclarant"
        };

        /// <summary>
        /// The start date of the current occupation and a date recorded for the declarant's
        /// relative.
        /// </summary>
        private readonly string[] dateFields = new[]
        {
            "OccupationsWorkingSince",
            "OccupationsDatetimeForRelativeOfTheDeclarant"
        };
    }
}
