/*
 * Applies a 250 character limit to the tax residence fields of two declarants. Each declarant has
 * three country slots, and each slot holds a residence country, a TIN and a TIN-unavailable
 * option. A SelectedReasonBlank field is checked as well. The loop walks a table of {key, rules}
 * rows in order and skips empty values unless the rule string contains required, which no row here
 * does. Each present value longer than 250 characters adds a failure named after its key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FluentValidation.Results;
using Selise.Ecap.Entity;
using Selise.Ecap.TagValidator;

namespace TagValidators.MigratedFromWorkflow.TaxReportingSelfCertificationEntity
{
    public class CountryOfTaxationActivityTagValidator : ITagSpecificValidator
    {
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            var validationResult = new List<ValidationFailure>();

            foreach (var properties in allProperties)
            {
                // The key in index 0 also becomes the failure property name.
                var data = JsonHelpers.GetValue<string>(entity, properties[0]);

                if (properties[1].Contains("required"))
                {
                    if (string.IsNullOrEmpty(data))
                    {
                        validationResult.Add(new ValidationFailure(properties[0], properties[0] + " is required"));
                        // The continue ends checking for this field, so a missing and a too-long
                        // failure cannot both be reported for one key.
                        continue;
                    }
                }
                else
                {
                    if (string.IsNullOrEmpty(data))
                        continue;
                }
                if (properties[1].Contains("maxLength250"))
                {
                    // The limit is fixed at 250, so a 300-character TIN adds one max length
                    // failure.
                    if (data.Length > 250)
                    {
                        validationResult.Add(new ValidationFailure(properties[0], properties[0] + " max length exceed"));
                    }
                }
            }

            var result = new ValidationResult(validationResult);
            return result;
        }

        /// <summary>
        /// There are nineteen rows: nine for each declarant, from three slots of three fields each,
        /// plus SelectedReasonBlank.
        /// </summary>
        readonly string[][] allProperties = new string[][]{
                new string[]{ "FirstDeclarantTaxResidenceCountryOne", "maxLength250"},
                new string[]{ "FirstDeclarantTINOne", "maxLength250"},
                new string[]{ "FirstDeclarantTINUnavailableOptionOne", "maxLength250"},
                new string[]{ "FirstDeclarantTaxResidenceCountryTwo", "maxLength250"},
                new string[]{ "FirstDeclarantTINTwo", "maxLength250"},
                new string[]{ "FirstDeclarantTINUnavailableOptionTwo", "maxLength250"},
                new string[]{ "FirstDeclarantTaxResidenceCountryThree", "maxLength250"},
                new string[]{ "FirstDeclarantTINThree", "maxLength250"},
                new string[]{ "FirstDeclarantTINUnavailableOptionThree", "maxLength250"},
                new string[]{ "SecondDeclarantTaxResidenceCountryOne", "maxLength250"},
                new string[]{ "SecondDeclarantTINOne", "maxLength250"},
                new string[]{ "SecondDeclarantTINUnavailableOptionOne", "maxLength250"},
                new string[]{ "SecondDeclarantTaxResidenceCountryTwo", "maxLength250"},
                new string[]{ "SecondDeclarantTINTwo", "maxLength250"},
                new string[]{ "SecondDeclarantTINUnavailableOptionTwo", "maxLength250"},
                new string[]{ "SecondDeclarantTaxResidenceCountryThree", "maxLength250"},
                new string[]{ "SecondDeclarantTINThree", "maxLength250"},
                new string[]{ "SecondDeclarantTINUnavailableOptionThree", "maxLength250"},
                new string[]{ "SelectedReasonBlank", "maxLength250"}
            };
    }
}
