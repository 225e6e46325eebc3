/*
 * Validates the declarant's occupation step. Seven optional text fields about the occupation, the
 * employer and the spouse or partner are length-checked when filled. WorkingSince is optional, but
 * a filled value must parse as a date and must not be later than today.
 */
namespace TagValidators.MigratedFromWorkflow.ConfidentialReportIndividuals
{
    using System;
    using System.Collections.Generic;
    using FluentValidation.Results;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using Dalsalix.Ecap.Entity;
    using Dalsalix.Ecap.SDK.RequestResponse;
    using Dalsalix.Ecap.TagValidator;
    using SimpleLogger.Contracts;

    public class OccupationsOfTheDeclarantActivityTagValidator : ITagSpecificValidator
    {
        private readonly string[] textFields = {
            "OtherOccupationName",
            "DescriptionOfTheOccupation",
            "NameOfEmployerCompany",
            "SectorOrActivity",
            "StreetNameAndNumber",
            "PostCodeAndTownOrCity",
            "OccupationOfTheSpouseOrPartnerIfMarried"
        };

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            var validationErrors = new List<ValidationFailure>();

            foreach (var txtField in this.textFields)
            {
                var txtFieldValue = JsonHelpers.GetValue<string>(entity, txtField);
                if (!string.IsNullOrEmpty(txtFieldValue))
                {
                    if (!ValidatorHelpers.IsTextLengthValid(txtFieldValue))
                    {
                        validationErrors.Add(new ValidationFailure(txtField, "Maximum character exceeded."));
                    }
                }
            }

            var workingSinceString = JsonHelpers.GetValue<string>(entity, "WorkingSince");

            // Defaults to today so that an empty value passes the future check. If TryParse fails,
            // it sets the value to DateTime.MinValue, so a bad string gets only "Invalid." under
            // WorkingSince.
            var workingSince = DateTime.Today;
            if (!string.IsNullOrEmpty(workingSinceString) && !DateTime.TryParse(workingSinceString, out workingSince))
            {
                validationErrors.Add(new ValidationFailure("WorkingSince", "Invalid."));
            }

            // A future date is reported under "InvalidDate" rather than WorkingSince. Today itself
            // passes.
            if (workingSince.Date > DateTime.Today)
            {
                validationErrors.Add(new ValidationFailure("InvalidDate", "Date should not be future date"));
            }

            return new ValidationResult(validationErrors);
        }
    }
}
