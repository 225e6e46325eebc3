/*
 * Checks that the four fee amount fields of an entity are present and pass the numeric length
 * rule. It adds one failure for each field that does not, so a caller sees every bad field at once
 * rather than only the first.
 */
using FluentValidation.Results;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.TagValidator;
using System.Collections.Generic;
using TagValidators.MigratedFromWorkflow;


namespace TagValidators.TagBasedValidators.PRIVALIO
{
    public class SwAppProcessContractualFeesTagValidator : ITagSpecificValidator
    {
        /// <summary>
        /// Reads the four values as strings and tests each one on its own, with no branching
        /// between them. The collected failures are wrapped in a ValidationResult whose IsValid is
        /// true only when the list is empty.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            var errorList = new List<ValidationFailure>();
            string AcquisitionCostsAmount = JsonHelpers.GetValue<string>(entity, "AcquisitionCostsAmount");
            string AcquisitionCostsAmountOther = JsonHelpers.GetValue<string>(entity, "AcquisitionCostsAmountOther");
            string AnnualContractAmount = JsonHelpers.GetValue<string>(entity, "AnnualContractAmount");
            string AnnualContractAmountOther = JsonHelpers.GetValue<string>(entity, "AnnualContractAmountOther");
            // IsNullOrEmpty short-circuits first, so the length helper is never handed null or an
            // empty string; an empty value becomes a failure keyed "AcquisitionCostsAmount".
            if (string.IsNullOrEmpty(AcquisitionCostsAmount) || !ValidatorHelpers.IsNumberLengthValid(AcquisitionCostsAmount))
            {
                errorList.Add(new ValidationFailure("AcquisitionCostsAmount", "Validation failed."));
            }
            if (string.IsNullOrEmpty(AcquisitionCostsAmountOther) || !ValidatorHelpers.IsNumberLengthValid(AcquisitionCostsAmountOther))
            {
                errorList.Add(new ValidationFailure("AcquisitionCostsAmountOther", "Validation failed."));
            }
            if (string.IsNullOrEmpty(AnnualContractAmount) || !ValidatorHelpers.IsNumberLengthValid(AnnualContractAmount))
            {
                errorList.Add(new ValidationFailure("AnnualContractAmount", "Validation failed."));
            }
            if (string.IsNullOrEmpty(AnnualContractAmountOther) || !ValidatorHelpers.IsNumberLengthValid(AnnualContractAmountOther))
            {
                errorList.Add(new ValidationFailure("AnnualContractAmountOther", "Validation failed."));
            }
            return new ValidationResult(errorList);
        }
    }
}
