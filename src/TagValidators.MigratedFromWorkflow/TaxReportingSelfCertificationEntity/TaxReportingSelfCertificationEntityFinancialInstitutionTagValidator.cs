/*
 * Checks the financial institution status fields and their GIIN numbers. Each Status field must
 * hold the text true or false in any letter case. Each GIIN field must be at most 250 characters.
 * Empty values are skipped, because no row is marked required. Each row is checked inside its own
 * try block, so an exception on one field adds a generic failure and the loop moves on to the next
 * row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FluentValidation.Results;
using Selise.Ecap.Entity;
using Selise.Ecap.TagValidator;

namespace TagValidators.MigratedFromWorkflow.TaxReportingSelfCertificationEntity
{
    public class TaxReportingSelfCertificationEntityFinancialInstitutionTagValidator : ITagSpecificValidator
    {
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            var validationResult = new List<ValidationFailure>();

            foreach (var properties in allProperties)
            {
                // The try covers one row only, so an error here still lets the remaining rows be
                // checked.
                try
                {
                    var data = JsonHelpers.GetValue<string>(entity, properties[0]);

                    if (properties[1].Contains("required"))
                    {
                        if (string.IsNullOrEmpty(data))
                        {
                            validationResult.Add(new ValidationFailure(properties[0],
                                properties[0] + " is required"));
                            // The continue skips the format rules for a missing required value,
                            // which avoids a second failure on the same key.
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
                        if (data.Length > 250)
                        {
                            validationResult.Add(new ValidationFailure(properties[0],
                                properties[0] + " max length exceed"));
                        }
                    }

                    if (properties[1].Contains("Bool"))
                    {
                        // ToLower makes the comparison case-insensitive: TRUE and False pass,
                        // while yes or 1 fail.
                        if (data.ToLower() != "true" && data.ToLower() != "false")
                        {
                            validationResult.Add(new ValidationFailure(properties[0],
                                properties[0] + " is not a valid input"));
                        }
                    }
                }
                catch (Exception ex)
                {
                    // This failure uses the fixed property name Something went wrong instead of
                    // the field key. Its message ends with the exception's string form.
                    validationResult.Add(new ValidationFailure("Something went wrong",
                        "Input is not a valid input" + ex));
                }
            }

            var result = new ValidationResult(validationResult);
            return result;
        }

        /// <summary>
        /// There are five Status rows tagged Bool and four GIIN rows tagged maxLength250.
        /// NonReportingForeignFinancialInstitution has a status row only.
        /// </summary>
        readonly string[][] allProperties = new string[][]{
                new string[]{ "ReportingFinancialInstitutionStatus", "Bool"},
                new string[]{ "ReportingFinancialInstitutionGIINNumber", "maxLength250"},
                new string[]{ "ParticipatingForeignFinancialInstitutionStatus", "Bool"},
                new string[]{ "ParticipatingForeignFinancialInstitutionGIINNumber", "maxLength250"},
                new string[]{ "RegisteredDeemedForeignFinancialInstitutionStatus", "Bool"},
                new string[]{ "RegisteredDeemedForeignFinancialInstitutionGIINNumber", "maxLength250"},
                new string[]{ "SponsoredInvestmentEntityStatus", "Bool"},
                new string[]{ "SponsoredInvestmentEntityGIINNumber", "maxLength250"},
                new string[]{ "NonReportingForeignFinancialInstitutionStatus", "Bool"}
            };
    }
}
