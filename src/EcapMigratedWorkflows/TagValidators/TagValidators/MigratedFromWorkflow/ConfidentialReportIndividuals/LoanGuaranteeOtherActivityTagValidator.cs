/*
 * Length-checks the optional description of another kind of loan guarantee and returns at most one
 * failure. A null or empty description passes.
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

    public class LoanGuaranteeOtherActivityTagValidator : ITagSpecificValidator
    {
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            var validationErrors = new List<ValidationFailure>();

            var description = JsonHelpers.GetValue<string>(entity, "LoanGuaranteeOtherDescription");
            if (!string.IsNullOrEmpty(description))
            {
                if (!ValidatorHelpers.IsTextLengthValid(description))
                {
                    validationErrors.Add(new ValidationFailure("LoanGuaranteeOtherDescription", "Maximum charecter exceeded."));
                }
            }

            return new ValidationResult(validationErrors);
        }
    }
}
