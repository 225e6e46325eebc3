/*
 * Validates the details of a relative of the declarant. First name, nationality and relationship
 * are optional text fields, length-checked when filled. DatetimeForRelativeOfTheDeclarant is
 * optional, but a filled value must parse and must not be later than today.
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

    public class RelativeOfTheDeclarantActivityTagValidator : ITagSpecificValidator
    {
        /// <summary>
        /// Optional fields. Only non-empty values are length-checked.
        /// </summary>
        private readonly string[] textFields = {
            "FirstName",
            "Nationality",
            "RalationshipWithTheDeclarant",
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

            var datetimeForRelativeOfTheDeclarantString = JsonHelpers.GetValue<string>(entity, "DatetimeForRelativeOfTheDeclarant");

            // Defaults to today so that an empty value passes. A string that fails TryParse leaves
            // DateTime.MinValue, so it gets "Invalid." but not the future-date failure, which uses
            // the property name "InvalidDate".
            var datetimeForRelativeOfTheDeclarant = DateTime.Today;
            if (!string.IsNullOrEmpty(datetimeForRelativeOfTheDeclarantString) && !DateTime.TryParse(datetimeForRelativeOfTheDeclarantString, out datetimeForRelativeOfTheDeclarant))
            {
                validationErrors.Add(new ValidationFailure("DatetimeForRelativeOfTheDeclarant", "Invalid."));
            }

            if (datetimeForRelativeOfTheDeclarant.Date > DateTime.Today)
            {
                validationErrors.Add(new ValidationFailure("InvalidDate", "Date should not be future date"));
            }

            return new ValidationResult(validationErrors);
        }
    }
}
