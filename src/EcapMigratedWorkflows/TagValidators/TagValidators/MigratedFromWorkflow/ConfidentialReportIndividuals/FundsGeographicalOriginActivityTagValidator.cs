/*
 * Length-checks the country of fund origin when it is filled and returns a result with at most one
 * failure. An empty value passes.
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

    public class FundsGeographicalOriginActivityTagValidator : ITagSpecificValidator
    {
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            var validationErrors = new List<ValidationFailure>();

            var countryOfFundOrigin = JsonHelpers.GetValue<string>(entity, "CountryOfFundOrigin");
            if (!string.IsNullOrEmpty(countryOfFundOrigin))
            {
                if (!ValidatorHelpers.IsTextLengthValid(countryOfFundOrigin))
                {
                    validationErrors.Add(new ValidationFailure("CountryOfFundOrigin", "Maximum charecter exceeded."));
                }
            }

            return new ValidationResult(validationErrors);
        }
    }
}
