/*
 * Checks the declarant information step of a confidential report. Each listed text field is
 * optional, and a filled one must pass the shared text length check. The result carries one
 * "Maximum character exceeded." failure per field that is too long.
 */
namespace TagValidators.MigratedFromWorkflow.ConfidentialReportIndividuals
{
    using System.Collections.Generic;
    using FluentValidation.Results;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using Dalsalix.Ecap.Entity;
    using Dalsalix.Ecap.SDK.RequestResponse;
    using Dalsalix.Ecap.TagValidator;
    using SimpleLogger.Contracts;

    public class DeclarantInformationActivityTagValidator : ITagSpecificValidator
    {
        /// <summary>
        /// Optional fields: a null or empty value passes without any check.
        /// </summary>
        private readonly string[] textFields = {
            "FunctionKindIfApplicable",
            "Duration",
            "Organization"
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

            return new ValidationResult(validationErrors);
        }
    }
}
