/*
 * Validates the intermediary declaration of a confidential report. Eight optional text fields, for
 * the intermediary and for the custodian or asset manager, are length-checked when filled. The
 * intermediary and custodian dates are each optional, but a filled date must parse and must not be
 * later than today. Failures for both dates use the property name "InvalidDate" rather than the
 * field name.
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

    class DeclarationOfTheIntermediaryActivityTagValidator : ITagSpecificValidator
    {
        /// <summary>
        /// The first four fields describe the intermediary and the last four the custodian or asset
        /// manager. All are optional and only length-checked.
        /// </summary>
        private readonly string[] textFields = {
            "IntermediaryNameOrCompanyName",
            "IntermediaryFirstName",
            "IntermediaryOriginOfAcquaintance",
            "IntermediaryInformationForRequestJustification",

            "CustodianAssetManagerNameOrCompanyName",
            "CustodianAssetManagerFirstName",
            "CustodianAssetManagerOriginOfAcquaintance",
            "CustodianAssetManagerInformationForRequestAJustification"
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

            var intermediaryDateTimeString = JsonHelpers.GetValue<string>(entity, "IntermediaryDateTime");

            // Starts at today so that an empty date passes the future check below without a
            // separate branch.
            var intermediaryDateTime = DateTime.Today;
            // If TryParse fails, it sets the out value to DateTime.MinValue. The future check then
            // cannot fire, so a bad string yields only "Date is not valid".
            if (!string.IsNullOrEmpty(intermediaryDateTimeString) && !DateTime.TryParse(intermediaryDateTimeString, out intermediaryDateTime))
            {
                validationErrors.Add(new ValidationFailure("InvalidDate", "Date is not valid"));
            }

            // Only the date part is compared: a value for today passes, and tomorrow fails.
            if(intermediaryDateTime.Date > DateTime.Today)
            {
                validationErrors.Add(new ValidationFailure("InvalidDate", "Date should not be future date"));
            }

            var custodianAssetManagerDateTimeString = JsonHelpers.GetValue<string>(entity, "CustodianAssetManagerDateTime");

            // Uses the same default-to-today pattern as the intermediary date. The two dates are
            // checked independently, so each can add its own failures.
            var custodianAssetManagerDateTime = DateTime.Today;
            if (!string.IsNullOrEmpty(custodianAssetManagerDateTimeString) && !DateTime.TryParse(custodianAssetManagerDateTimeString, out custodianAssetManagerDateTime))
            {
                validationErrors.Add(new ValidationFailure("InvalidDate", "Date is not valid"));
            }

            if (custodianAssetManagerDateTime.Date > DateTime.Today)
            {
                validationErrors.Add(new ValidationFailure("InvalidDate", "Date should not be future date"));
            }

            return new ValidationResult(validationErrors);
        }
    }
}
