/*
 * Checks an entity's suitability answers and returns a FluentValidation result with one failure
 * for each missing or rejected answer, keyed by the name it was read under. PHRSuitabilitySection
 * and PHRSuitabilitySectionAdditionalInfo are always required. The other two text answers depend
 * on a "YES" answer or on two bool flags. All checks run without stopping early.
 */
namespace TagValidators.TagBasedValidators.PRIVALIO
{
    using FluentValidation.Results;
    using Dalsalix.Ecap.Entity;
    using Dalsalix.Ecap.TagValidator;
    using System.Collections.Generic;
    using TagValidators.MigratedFromWorkflow;

    public class AppProcessPolicyholdersRiskLuxTagValidator : ITagSpecificValidator
    {
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            List<ValidationFailure> result = new List<ValidationFailure>();
            var phrSuitabilitySection = entity.GetValue<string>("PHRSuitabilitySection");
            var phrSuitabilitySectionAdditionalInfo = entity.GetValue<string>("PHRSuitabilitySectionAdditionalInfo");
            var phrSuitabilitySectionAdditionalInfoValue = entity.GetValue<string>("PHRSuitabilitySectionAdditionalInfoValue");
            var phrConfirmationSuitabilityUnsuitableSizeOther = entity.GetValue<bool>("PHRConfirmationSuitabilityUnsuitableSizeOther");
            var phrConfirmationSuitabilityUnsuitableValue = entity.GetValue<string>("PHRConfirmationSuitabilityUnsuitableValue");
            var phrConfirmationSuitability = entity.GetValue<string>("PHRConfirmationSuitability");
            // When this flag is true, both checks that depend on it are skipped, so neither
            // PHRConfirmationSuitability nor the unsuitable value can fail.
            var phrIsConfirmationSuitability = entity.GetValue<bool>("PHRIsConfirmationSuitability");

            if (string.IsNullOrEmpty(phrSuitabilitySection) || !ValidatorHelpers.IsTextLengthValid(phrSuitabilitySection))
            {
                result.Add(new ValidationFailure("PHRSuitabilitySection", "Validation failed."));
            }
            if (string.IsNullOrEmpty(phrSuitabilitySectionAdditionalInfo) || !ValidatorHelpers.IsTextLengthValid(phrSuitabilitySectionAdditionalInfo))
            {
                result.Add(new ValidationFailure("PHRSuitabilitySectionAdditionalInfo", "Validation failed."));
            }
            // This is an exact, case-sensitive match, so "Yes" does not make the extra value
            // required.
            if (phrSuitabilitySectionAdditionalInfo == "YES")
            {
                if (string.IsNullOrEmpty(phrSuitabilitySectionAdditionalInfoValue) || !ValidatorHelpers.IsTextLengthValid(phrSuitabilitySectionAdditionalInfoValue))
                {
                    result.Add(new ValidationFailure("PHRSuitabilitySectionAdditionalInfoValue", "Validation failed."));
                }
            }
            // Both conditions must hold. For example, SizeOther true, IsConfirmation false and
            // both confirmation texts empty give two failures: this one and the next.
            if (phrConfirmationSuitabilityUnsuitableSizeOther && !phrIsConfirmationSuitability)
            {
                if (string.IsNullOrEmpty(phrConfirmationSuitabilityUnsuitableValue) || !ValidatorHelpers.IsTextLengthValid(phrConfirmationSuitabilityUnsuitableValue))
                {
                    result.Add(new ValidationFailure("PHRConfirmationSuitabilityUnsuitableValue", "Validation failed."));
                }
            }
            if (!phrIsConfirmationSuitability)
            {
                if (string.IsNullOrEmpty(phrConfirmationSuitability) || !ValidatorHelpers.IsTextLengthValid(phrConfirmationSuitability))
                {
                    result.Add(new ValidationFailure("PHRConfirmationSuitability", "Validation failed."));
                }
            }
            return new ValidationResult(result);
        }
    }
}
