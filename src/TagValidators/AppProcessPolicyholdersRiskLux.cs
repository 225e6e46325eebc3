/*
 * Validates the suitability answers of a form entity and collects one failure per problem, keyed
 * by field name. Two answers are always required, and a third is required only after
 * PHRSuitabilitySectionAdditionalInfo is "YES". The confirmation answers are checked only while
 * the PHRIsConfirmationSuitability flag is false.
 */
using FluentValidation.Results;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using System.Collections.Generic;

namespace TagValidators
{
	public class AppProcessPolicyholdersRiskLuxTagValidator : ITagSpecificValidator
	{

		public override ValidationResult IsSatisfiedby(EntityBase entity)
		{

			List<ValidationFailure> validationFailures = new List<ValidationFailure>();



			var PHRSuitabilitySection = JsonHelpers.GetValue<string>(entity, "PHRSuitabilitySection");
			var PHRSuitabilitySectionAdditionalInfo = JsonHelpers.GetValue<string>(entity, "PHRSuitabilitySectionAdditionalInfo");
			var PHRSuitabilitySectionAdditionalInfoValue = JsonHelpers.GetValue<string>(entity, "PHRSuitabilitySectionAdditionalInfoValue");
			var PHRConfirmationSuitabilityUnsuitableSizeOther = JsonHelpers.GetValue<bool>(entity, "PHRConfirmationSuitabilityUnsuitableSizeOther");
			var PHRConfirmationSuitabilityUnsuitableValue = JsonHelpers.GetValue<string>(entity, "PHRConfirmationSuitabilityUnsuitableValue");
			var PHRConfirmationSuitability = JsonHelpers.GetValue<string>(entity, "PHRConfirmationSuitability");
			var PHRIsConfirmationSuitability = JsonHelpers.GetValue<bool>(entity, "PHRIsConfirmationSuitability");
			if (string.IsNullOrEmpty(PHRSuitabilitySection) || !ValidatorHelpers.IsTextLengthValid(PHRSuitabilitySection))
			{
				validationFailures.Add(new ValidationFailure("PHRSuitabilitySection", "Validation failed."));
			}
			if (string.IsNullOrEmpty(PHRSuitabilitySectionAdditionalInfo) || !ValidatorHelpers.IsTextLengthValid(PHRSuitabilitySectionAdditionalInfo))
			{
				validationFailures.Add(new ValidationFailure("PHRSuitabilitySectionAdditionalInfo", "Validation failed."));
			}
			// Case-sensitive match: only "YES" makes the explanation value required.
			if (PHRSuitabilitySectionAdditionalInfo == "YES")
			{
				if (string.IsNullOrEmpty(PHRSuitabilitySectionAdditionalInfoValue) || !ValidatorHelpers.IsTextLengthValid(PHRSuitabilitySectionAdditionalInfoValue))
				{
					validationFailures.Add(new ValidationFailure("PHRSuitabilitySectionAdditionalInfoValue", "Validation failed."));
				}
			}
			// Both flags matter: the unsuitable-size text is needed only when the other-size
			// option is ticked and the confirmation flag is false. Example: SizeOther true,
			// IsConfirmation false and an empty value give a failure; with IsConfirmation true,
			// this check and the next are both skipped.
			if (PHRConfirmationSuitabilityUnsuitableSizeOther && !PHRIsConfirmationSuitability)
			{
				if (string.IsNullOrEmpty(PHRConfirmationSuitabilityUnsuitableValue) || !ValidatorHelpers.IsTextLengthValid(PHRConfirmationSuitabilityUnsuitableValue))
				{
					validationFailures.Add(new ValidationFailure("PHRConfirmationSuitabilityUnsuitableValue", "Validation failed."));
				}
			}
			// A true PHRIsConfirmationSuitability turns off this required check as well as the one
			// above.
			if (!PHRIsConfirmationSuitability)
			{
				if (string.IsNullOrEmpty(PHRConfirmationSuitability) || !ValidatorHelpers.IsTextLengthValid(PHRConfirmationSuitability))
				{
					validationFailures.Add(new ValidationFailure("PHRConfirmationSuitability", "Validation failed."));
				}
			}
			return new ValidationResult(validationFailures);
		}
	}
}
