/*
 * Applies ValidatorHelpers.IsTextLengthValid to the optional reference and amount fields of an
 * investment strategy launch, skipping empty ones and returning all failures together.
 */
using Dalsalix.Ecap.Entity;
using System.Data;
using System.Collections.Generic;
using FluentValidation.Results;
using Dalsalix.Ecap.TagValidator;

namespace TagValidators.MigratedFromWorkflow.ChangeOfInvestmentStrategy
{
    public class ChangeOfInvestmentStrategyLaunchActivityTagValidator : ITagSpecificValidator
    {

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            List<ValidationFailure> errors = new List<ValidationFailure>();
            foreach (var key in textFields)
            {
                var validTextValue = JsonHelpers.GetValue<string>(entity, key);
                if (!string.IsNullOrEmpty(validTextValue))
                {
                    if (!ValidatorHelpers.IsTextLengthValid(validTextValue))
                    {
                        errors.Add(new ValidationFailure(key, "Maximum character exceeded."));
                    }
                }
            }
            return new ValidationResult(errors);
        }

        /// <summary>
        /// Declared after the method, but field initializers run at construction, so the array is
        /// already filled when IsSatisfiedby runs.
        /// </summary>
        readonly string[] textFields = new string[] {
           "NewApplicationFormNumber", "ExistingContractOrFundNumber", "FundReferenceNumber", "InvestmentAmountOrDescription"
           };
    }
}
