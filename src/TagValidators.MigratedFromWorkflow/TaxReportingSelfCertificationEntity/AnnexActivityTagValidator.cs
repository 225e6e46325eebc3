/*
 * Runs a table-driven check over entity fields for up to three controlling persons. Each table row
 * pairs a field key with a rule string. The rule string is tested with substring Contains, so a
 * comma-separated string can carry several rules. A field is first tested for presence: a required
 * rule reports a missing value, and otherwise an empty value ends checking for that field. A
 * present value then goes through every rule whose tag appears, and each failing rule adds its own
 * ValidationFailure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FluentValidation.Results;
using Selise.Ecap.Entity;
using Selise.Ecap.TagValidator;

namespace TagValidators.MigratedFromWorkflow.TaxReportingSelfCertificationEntity
{
    public class AnnexActivityTagValidator : ITagSpecificValidator
    {
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            var validationResult = new List<ValidationFailure>();

            foreach (var properties in allProperties)
            {
                // Index 0 of a row is both the key read from the entity and the property name on
                // any failure.
                var data = JsonHelpers.GetValue<string>(entity, properties[0]);

                // Contains is a substring test, so the rule string "maxLength250, positiveNumber"
                // matches both maxLength250 and positiveNumber. No rule string in the current
                // table contains required.
                if (properties[1].Contains("required"))
                {
                    if (string.IsNullOrEmpty(data))
                    {
                        validationResult.Add(new ValidationFailure(properties[0], properties[0] + " is required"));
                        // The continue skips the remaining rules, so a missing required field gets
                        // only one failure.
                        continue;
                    }
                }
                else
                {
                    // An empty optional value skips all rules. This also keeps data non-null for
                    // the Length and helper calls below.
                    if (string.IsNullOrEmpty(data))
                        continue;
                }
                if (properties[1].Contains("maxLength250"))
                {
                    // Length counts characters, so a value of 251 characters fails and one of 250
                    // passes.
                    if (data.Length > 250)
                    {
                        validationResult.Add(new ValidationFailure(properties[0], properties[0] + " max length exceed"));
                    }
                }
                if (properties[1].Contains("percentage"))
                {
                    if (!ValidatorHelpers.IsPercentValue(data))
                    {
                        validationResult.Add(new ValidationFailure(properties[0], properties[0] + " is not a valid percentage value"));
                    }
                }
                // The rules are separate ifs rather than else-if, so one value can collect several
                // failures.
                if (properties[1].Contains("dob"))
                {
                    // Date-of-birth validity is decided entirely by ValidatorHelpers.isValidDoB.
                    if (!ValidatorHelpers.isValidDoB(data))
                    {
                        validationResult.Add(new ValidationFailure(properties[0], properties[0] + " is not a valid date of birth"));
                    }
                }
                if (properties[1].Contains("email"))
                {
                    if (!ValidatorHelpers.isValidEmail(data))
                    {
                        validationResult.Add(new ValidationFailure(properties[0], properties[0] + " is not a valid email address"));
                    }
                }
                if (properties[1].Contains("phone"))
                {
                    if (!ValidatorHelpers.IsValidPhoneNumber(data))
                    {
                        validationResult.Add(new ValidationFailure(properties[0], properties[0] + " is not a valid phone number"));
                    }
                }
                // The postal code rows carry both maxLength250 and positiveNumber, so a long,
                // non-positive value adds two failures.
                if (properties[1].Contains("positiveNumber"))
                {
                    if (!ValidatorHelpers.IsPositiveValue(data))
                    {
                        validationResult.Add(new ValidationFailure(properties[0], properties[0] + " is not a valid positive number"));
                    }
                }
                if (properties[1].Contains("fax"))
                {
                    if (!ValidatorHelpers.isValidFax(data))
                    {
                        validationResult.Add(new ValidationFailure(properties[0], properties[0] + " is not a valid fax address"));
                    }
                }
            }

            // The result is built from every failure collected across all rows.
            var result = new ValidationResult(validationResult);
            return result;
        }


        /// <summary>
        /// Each inner array is {field key, rule tags}. Adding a row here is enough to validate a
        /// new field with the existing rules.
        /// </summary>
        readonly string[][] allProperties = new string[][]{
                new string[]{"Annex", "maxLength250, Bool"},

                new string[]{"FirstControllingPersonFirstName", "maxLength250"},
                new string[]{"FirstControllingPersonFamilyName", "maxLength250"},
                new string[]{"FirstControllingPersonAddress", "maxLength250"},
                new string[]{"FirstControllingPersonCityOrTown", "maxLength250"},
                new string[]{"FirstControllingPersonPostalCode", "maxLength250, positiveNumber"},
                new string[]{"FirstControllingPersonCountry", "maxLength250"},
                new string[]{"FirstControllingPersonLegalPerson", "maxLength250"},
                new string[]{"FirstControllingPersonLegalArrangementTrust", "maxLength250"},
                new string[]{"FirstControllingPersonLegalArrangementOther", "maxLength250"},
                new string[]{"FirstControllingPersonDateOfBirth", "dob"},

                new string[]{"SecondControllingPersonSecondName", "maxLength250"},
                new string[]{"SecondControllingPersonFamilyName", "maxLength250"},
                new string[]{"SecondControllingPersonAddress", "maxLength250"},
                new string[]{"SecondControllingPersonCityOrTown", "maxLength250"},
                new string[]{"SecondControllingPersonPostalCode", "maxLength250, positiveNumber"},
                new string[]{"SecondControllingPersonCountry", "maxLength250"},
                new string[]{"SecondControllingPersonLegalPerson", "maxLength250"},
                new string[]{"SecondControllingPersonLegalArrangementTrust", "maxLength250"},
                new string[]{"SecondControllingPersonLegalArrangementOther", "maxLength250"},
                new string[]{"SecondControllingPersonDateOfBirth", "dob"},

                new string[]{"ThirdControllingPersonThirdName", "maxLength250"},
                new string[]{"ThirdControllingPersonFamilyName", "maxLength250"},
                new string[]{"ThirdControllingPersonAddress", "maxLength250"},
                new string[]{"ThirdControllingPersonCityOrTown", "maxLength250"},
                new string[]{"ThirdControllingPersonPostalCode", "maxLength250, positiveNumber"},
                new string[]{"ThirdControllingPersonCountry", "maxLength250"},
                new string[]{"ThirdControllingPersonLegalPerson", "maxLength250"},
                new string[]{"ThirdControllingPersonLegalArrangementTrust", "maxLength250"},
                new string[]{"ThirdControllingPersonLegalArrangementOther", "maxLength250"},
                new string[]{"ThirdControllingPersonDateOfBirth", "dob"}
            };
    }
}
