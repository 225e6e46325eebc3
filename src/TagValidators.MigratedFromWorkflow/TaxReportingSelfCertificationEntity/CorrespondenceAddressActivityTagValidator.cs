/*
 * Checks three correspondence address fields against a 250 character limit with a table-driven
 * loop. Each row names a field and a rule string. An empty value is skipped unless its rule string
 * contains required. A present value over 250 characters adds one failure under the field key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FluentValidation.Results;
using Selise.Ecap.Entity;
using Selise.Ecap.TagValidator;

namespace TagValidators.MigratedFromWorkflow.TaxReportingSelfCertificationEntity
{
    public class CorrespondenceAddressActivityTagValidator : ITagSpecificValidator
    {
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            var validationResult = new List<ValidationFailure>();

            foreach (var properties in allProperties)
            {
                var data = JsonHelpers.GetValue<string>(entity, properties[0]);

                if (properties[1].Contains("required"))
                {
                    // A missing field is reported only when the row is marked required. The
                    // continue then skips the length rule.
                    if (string.IsNullOrEmpty(data))
                    {
                        validationResult.Add(new ValidationFailure(properties[0], properties[0] + " is required"));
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
                    // For example, a 251-character street line fails, while one of exactly 250
                    // passes.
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
        /// Each row is {field key, rules}. No row is marked required, so all three fields may be
        /// left empty.
        /// </summary>
        string[][] allProperties = new string[][]{
                new string[]{ "CorrespondenceStreetNameAndNumber", "maxLength250"},
                new string[]{ "CorrespondencePostCodeAndTownOrCity", "maxLength250"},
                new string[]{"CorrespondenceCountry", "maxLength250"}
            };
    }
}
