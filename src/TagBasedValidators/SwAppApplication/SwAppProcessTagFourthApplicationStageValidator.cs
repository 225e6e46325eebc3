/*
 * Checks one entity's answers about suitability and returns every failure together instead of
 * stopping at the first. Each answer is read from the entity by key with JsonHelpers.GetValue and
 * compared with a fixed list of allowed strings or a text-length rule. A mismatch adds a
 * ValidationFailure named after the key. The additional-info text is required only after an exact
 * "YES". The other-reason text and the investment decision are required only when the suitability
 * answer is exactly "unsuitable".
 */
using FluentValidation.Results;
using Selise.Ecap.Entity;
using Selise.Ecap.TagValidator;
using System.Collections.Generic;
using System.Linq;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators.TagBasedValidators.PRIVALIO

{
    public class SwAppProcessPolicyholdersRiskTagValidator : ITagSpecificValidator
    {
        /// <summary>
        /// Builds a new error list on each call, so no state carries over between entities; an
        /// empty list gives a ValidationResult whose IsValid is true.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            var errors = new List<ValidationFailure>();

            #region Values
            var PHRSuitabilitySection = JsonHelpers.GetValue<string>(entity, "PHRSuitabilitySection");
            var PHRSuitabilitySectionAdditionalInfo = JsonHelpers.GetValue<string>(entity, "PHRSuitabilitySectionAdditionalInfo");
            var PHRSuitabilitySectionAdditionalInfoValue = JsonHelpers.GetValue<string>(entity, "PHRSuitabilitySectionAdditionalInfoValue");
            var PHRIsConfirmationSuitability = JsonHelpers.GetValue<string>(entity, "PHRIsConfirmationSuitability");
            var PHRConfirmationSuitabilityUnsuitableRisk = JsonHelpers.GetValue<bool>(entity, "PHRConfirmationSuitabilityUnsuitableRisk");
            var PHRConfirmationSuitabilityUnsuitableType = JsonHelpers.GetValue<bool>(entity, "PHRConfirmationSuitabilityUnsuitableType");
            var PHRConfirmationSuitabilityUnsuitablePurpose = JsonHelpers.GetValue<bool>(entity, "PHRConfirmationSuitabilityUnsuitablePurpose");
            var PHRConfirmationSuitabilityUnsuitableFrequency = JsonHelpers.GetValue<bool>(entity, "PHRConfirmationSuitabilityUnsuitableFrequency");
            var PHRConfirmationSuitabilityUnsuitableRadioSize = JsonHelpers.GetValue<bool>(entity, "PHRConfirmationSuitabilityUnsuitableRadioSize");
            var PHRConfirmationSuitabilityUnsuitableSizeOther = JsonHelpers.GetValue<bool>(entity, "PHRConfirmationSuitabilityUnsuitableSizeOther");
            var PHRConfirmationSuitabilityUnsuitableValue = JsonHelpers.GetValue<string>(entity, "PHRConfirmationSuitabilityUnsuitableValue");
            var PHRIsSuitabilityConfirmation = JsonHelpers.GetValue<string>(entity, "PHRIsSuitabilityConfirmation");
            var PHRConfirmationSuitability = JsonHelpers.GetValue<string>(entity, "PHRConfirmationSuitability");
            #endregion

            #region Validation_lists
            var YES_NO_List = new List<string> { "YES", "NO" };
            var YES_NO_List1 = new List<string> { "Yes", "No" };
            var YES_NO_List2 = new List<string> { "yes", "no" };
            // List.Contains compares strings exactly and case-sensitively. "Conservative" passes
            // with or without one trailing space, while "conservative" or null fails.
            var PHRSuitabilitySection_List = new List<string> { "Conservative ", "Conservative", "Balanced", "Dynamic" };
            var PHRIsSuitabilityConfirmation_List = new List<string> { "suitable ", "suitable", "unsuitable" };
            var PHRConfirmationSuitability_List = new List<string> { "To Persue the investment ", "To Persue the investment", "Not to Persue the investment" };
            #endregion

            #region Validation

            if (!PHRSuitabilitySection_List.Contains(PHRSuitabilitySection))
            {
                errors.Add(new ValidationFailure("PHRSuitabilitySection", "Validation failed."));

            }
            if (!YES_NO_List.Contains(PHRSuitabilitySectionAdditionalInfo))
            {
                errors.Add(new ValidationFailure("PHRSuitabilitySectionAdditionalInfo", "Validation failed."));

            }
            // Only the exact "YES" makes the text mandatory. "NO" skips it, and any other value
            // has already failed the check above. For example, "Yes" gives one failure on
            // PHRSuitabilitySectionAdditionalInfo and none on the text.
            if (PHRSuitabilitySectionAdditionalInfo == "YES")
            {
                // Null or empty text fails before IsTextLengthValid is called, so the helper only
                // receives non-empty strings.
                if (string.IsNullOrEmpty(PHRSuitabilitySectionAdditionalInfoValue) || !ValidatorHelpers.IsTextLengthValid(PHRSuitabilitySectionAdditionalInfoValue))
                {
                    errors.Add(new ValidationFailure("PHRSuitabilitySectionAdditionalInfoValue", "Validation failed."));
                }
            }
            if (!PHRIsSuitabilityConfirmation_List.Contains(PHRIsSuitabilityConfirmation))
            {
                errors.Add(new ValidationFailure("PHRIsSuitabilityConfirmation", "Validation failed."));

            }
            // Both conditions must hold, so the other-reason flag with a "suitable" answer demands
            // no text. "unsuitable " with a trailing space passes the list check above but matches
            // neither this test nor the one below, so it requires neither the text nor the
            // decision.
            if (PHRConfirmationSuitabilityUnsuitableSizeOther && PHRIsSuitabilityConfirmation == "unsuitable")
            {
                if (string.IsNullOrEmpty(PHRConfirmationSuitabilityUnsuitableValue) || !ValidatorHelpers.IsTextLengthValid(PHRConfirmationSuitabilityUnsuitableValue))
                {
                    errors.Add(new ValidationFailure("PHRConfirmationSuitabilityUnsuitableValue", "Validation failed."));
                }
            }

            // The decision is checked only for an unsuitable answer. "unsuitable" with "To Persue
            // the investment" passes, while "unsuitable" with an empty decision adds a failure on
            // PHRConfirmationSuitability.
            if (PHRIsSuitabilityConfirmation == "unsuitable")
            {
                if (!PHRConfirmationSuitability_List.Contains(PHRConfirmationSuitability))
                {
                    errors.Add(new ValidationFailure("PHRConfirmationSuitability", "Validation failed."));

                }
            }
            #endregion

            return new ValidationResult(errors);
        }
    }
}
