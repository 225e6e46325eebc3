/*
 * Length-checks the optional fund origin country of a legal person and returns at most one
 * failure. An empty value passes.
 */
namespace TagValidators.MigratedFromWorkflow.ConfidentialReportLegal
{
    using System.Collections.Generic;
    using FluentValidation.Results;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using Dalsalix.Ecap.Entity;
    using Dalsalix.Ecap.SDK.RequestResponse;
    using Dalsalix.Ecap.TagValidator;
    using SimpleLogger.Contracts;

    public class InvestedFundsOriginActivityTagValidator : ITagSpecificValidator
    {
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            var validationErrors = new List<ValidationFailure>();

            var fundOriginCountry = JsonHelpers.GetValue<string>(entity, "FundOriginCountry");
            if (!string.IsNullOrEmpty(fundOriginCountry))
            {
                if (!ValidatorHelpers.IsTextLengthValid(fundOriginCountry))
                {
                    validationErrors.Add(new ValidationFailure("FundOriginCountry", "Maximum charecter exceeded."));
                }
            }

            return new ValidationResult(validationErrors);
        }
    }
}
