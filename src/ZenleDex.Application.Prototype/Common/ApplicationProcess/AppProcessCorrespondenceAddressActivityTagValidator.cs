/*
 * Validates correspondence-address data by running three kinds of checks in sequence and returning
 * all failures together. Free-text fields use IsTextLengthValid, while passport and
 * tax-identification numbers use the separate IsLengthValid extension. Both loops skip empty
 * values. The birth or incorporation date is checked without an emptiness guard, so whether a
 * missing date fails depends entirely on IsValidDate.
 */
using System.Collections.Generic;
using FluentValidation.Results;
using Selise.Ecap.Entity;
using Selise.Ecap.TagValidator;

namespace TagValidators.MigratedFromWorkflow.ApplicationProcess
{
    public class AppProcessCorrespondenceAddressActivityTagValidator : ITagSpecificValidator
    {
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            var validationFailures = new List<ValidationFailure>();

            foreach (var textField in textFields)
            {
                var value = entity.GetValue<string>(textField);
                if (!string.IsNullOrEmpty(value) && !value.IsTextLengthValid())
                {
                    validationFailures.Add(new ValidationFailure(textField, "Maximum character exceeded."));
                }
            }

            // Identity-number fields use IsLengthValid rather than IsTextLengthValid, so their
            // length limit can differ from the free-text limit; a failure still carries the same
            // "Maximum character exceeded." message.
            foreach (var tin in tins)
            {
                var value = entity.GetValue<string>(tin);
                if (!string.IsNullOrEmpty(value) && !value.IsLengthValid())
                {
                    validationFailures.Add(new ValidationFailure(tin, "Maximum character exceeded."));
                }
            }

            // Unlike the date checks in the other validators, no null or empty test comes first,
            // so this call also runs for a blank date, and the result depends on IsValidDate.
            var dateOfBirth =entity.GetValue<string>("CorrespondenceAddressDateOfBirthIncorporation");
            if (!dateOfBirth.IsValidDate())
            {
                validationFailures.Add(new ValidationFailure("CorrespondenceAddressDateOfBirthIncorporation", "Invalid date."));
            }
            return new ValidationResult(validationFailures);
        }

        private readonly string[] textFields = new[]
        {
            "PHRSuitabilitySectionAdditionalInfoValue",
            "CorrespondenceAddressSurnameCorporateName",
            "CorrespondenceAddressFirstName",
            "CorrespondenceAddressStreetNameAndNumber",
            "CorrespondenceAddressPostcodeAndTownCity",
            "CorrespondenceAddressCountry",
            "CorrespondenceAddressPlaceOfBirthIncorporation",
            "CorrespondenceAddressMaritalStatus",
            "CorrespondenceAddressRelationshipToOtherPolicyholder",
            "CorrespondenceAddressReasonForTINExplain",
            "CorrespondenceAddressReasonForTINExplain02",
            "CorrespondenceAddressReasonForTINExplain03",
            "CorrespondenceAddressReasonForTINExplain04"
        };

        /// <summary>
        /// The passport or national identity number and four tax-identification-number fields, all
        /// checked with IsLengthValid.
        /// </summary>
        private readonly string[] tins = new[]
        {
            "CorrespondenceAddressPassportNationalIdentityNumber",
            "CorrespondenceAddressTaxIdentificationNumber2",
            "CorrespondenceAddressTaxIdentificationNumber202",
            "CorrespondenceAddressTaxIdentificationNumber203",
            "CorrespondenceAddressTaxIdentificationNumber204"
        };
    }
}
