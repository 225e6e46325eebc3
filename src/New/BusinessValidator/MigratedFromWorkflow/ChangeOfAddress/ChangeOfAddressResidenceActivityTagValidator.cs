/*
 * Checks an entity's residence address details for a change of address and returns every failure
 * it finds in one ValidationResult. The street, postcode-and-town and tax identification fields
 * must be present and pass the shared text length check, and the country of residence must be
 * present. The class then walks up to five country/TIN/file groups and only accepts a group that
 * is either fully filled or fully empty. Every check runs, so a single call can report several
 * failures at once.
 */
using System.Collections.Generic;
using FluentValidation.Results;
using Dalsalix.Ecap.Entity;
using System.Data;
using Dalsalix.Ecap.TagValidator;
namespace TagValidators.MigratedFromWorkflow.ChangeOfAddress
{
    public class ChangeOfAddressResidenceActivityTagValidator : ITagSpecificValidator
    {
        /// <summary>
        /// Required fields: an empty value gets a "is required" failure and skips the length check,
        /// while a filled value only gets a failure if ValidatorHelpers.IsTextLengthValid rejects
        /// it.
        /// </summary>
        readonly string[] textFields = new string[]
        {
            "StreetNameAndNumber", "PostcodeAndTownOrCity", "TaxIdentificationNumber"
        };
        /// <summary>
        /// Suffixes used to build the grouped keys, for example "Cor" + "First" gives "CorFirst";
        /// the spellings must match the entity's keys exactly, including "Five".
        /// </summary>
        readonly string[] numbers = new string[] { "First", "Second", "Third", "Fourth", "Five", };

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            List<ValidationFailure> errors = new List<ValidationFailure>();
            foreach (var key in textFields)
            {
                var validTextValue = JsonHelpers.GetValue<string>(entity, key);
                if (string.IsNullOrEmpty(validTextValue))
                {
                    errors.Add(new ValidationFailure(key, key + " is required"));
                }
                else {
                    if (!ValidatorHelpers.IsTextLengthValid(validTextValue))
                    {

                        errors.Add(new ValidationFailure(key, "Maximum character exceeded."));
                    }
            }
            }
            var countryOfResidence = JsonHelpers.GetValue<string>(entity, "CountryOfResidence");
            if (string.IsNullOrEmpty(countryOfResidence))
            {
                errors.Add(new ValidationFailure("CountryOfResidence", "CountryOfResidence is required"));
            }
            // For each suffix the Cor, Pin and Pr keys are read together, and a group with all
            // three empty or all three filled passes.
            foreach (var num in numbers)
            {
                var corCountry = JsonHelpers.GetValue<string>(entity, "Cor"+num);
                var tinNumber = JsonHelpers.GetValue<string>(entity, "Pin" + num);
                var tinPr = JsonHelpers.GetValue<string>(entity, "Pr" + num);
                if (string.IsNullOrEmpty(corCountry) && string.IsNullOrEmpty(tinNumber) && string.IsNullOrEmpty(tinPr))
                {
                    continue;
                }else if(!string.IsNullOrEmpty(corCountry) && !string.IsNullOrEmpty(tinNumber) && !string.IsNullOrEmpty(tinPr))
                {
                    continue;
                }
                // Any mixed group adds one failure, for example CorSecond filled and PinSecond
                // empty; all five groups share the same property name, so five broken groups give
                // five identical-looking entries.
                errors.Add(new ValidationFailure("Country, TIN, File", "Three fields are must."));

            }
            return new ValidationResult(errors);
        }
    }
}
