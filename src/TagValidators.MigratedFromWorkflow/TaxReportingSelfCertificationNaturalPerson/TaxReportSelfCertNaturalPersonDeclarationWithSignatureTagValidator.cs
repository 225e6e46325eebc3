/*
 * Requires answers to ten declaration questions. Nine must be yes or no, and the commitment status
 * must be true or false. All of these comparisons ignore letter case. Every row is marked
 * required, so a missing answer reports "is required" and skips the format check. Each row runs in
 * its own try block, so an exception adds a generic failure and the loop continues with the next
 * question.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FluentValidation.Results;
using Selise.Ecap.Entity;
using Selise.Ecap.TagValidator;

namespace TagValidators.MigratedFromWorkflow.TaxReportingSelfCertificationNaturalPerson
{
    public class TaxReportSelfCertNaturalPersonDeclarationWithSignatureTagValidator : ITagSpecificValidator
    {
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            var validationResult = new List<ValidationFailure>();

            foreach (var properties in allProperties)
            {
                try
                {
                    var data = JsonHelpers.GetValue<string>(entity, properties[0]);

                    // Contains finds required inside "required, YesNo", so every row in this table
                    // takes the required path.
                    if (properties[1].Contains("required"))
                    {
                        if (string.IsNullOrEmpty(data))
                        {
                            validationResult.Add(new ValidationFailure(properties[0], properties[0] + " is required"));
                            // The continue skips the format rules, so a missing answer yields one
                            // failure rather than two.
                            continue;
                        }
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(data))
                            continue;
                    }

                    // YesNo and Bool are separate ifs. Each current row carries only one of them,
                    // so Yes passes a YesNo row, but the same text would fail a Bool row.
                    if (properties[1].Contains("YesNo"))
                    {
                        // The value is lower-cased before comparison, so YES and No are accepted,
                        // while y or true are not.
                        if (data.ToLower() != "yes" && data.ToLower() != "no")
                        {
                            validationResult.Add(new ValidationFailure(properties[0],
                                properties[0] + " is not a valid input"));
                        }
                    }
                    if (properties[1].Contains("Bool"))
                    {
                        if (data.ToLower() != "true" && data.ToLower() != "false")
                        {
                            validationResult.Add(new ValidationFailure(properties[0],
                                properties[0] + " is not a valid input"));
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The property name is the fixed text Something went wrong, not the field key,
                    // and the exception text is appended to the message.
                    validationResult.Add(new ValidationFailure("Something went wrong", "Invalid input " + ex));
                }
            }

            var result = new ValidationResult(validationResult);
            return result;
        }

        /// <summary>
        /// Nine rows are tagged YesNo and DeclarantCommitmentStatus is tagged Bool; all ten are
        /// required.
        /// </summary>
        readonly string[][] allProperties = new string[][]{
                new string[] {"IsDeclarantUSCitizen", "required, YesNo"},
                new string[] {"IsDeclarantUSResidentAlien", "required, YesNo"},
                new string[] {"IsDeclarantUSPerson", "required, YesNo"},
                new string[] {"IsDeclarantStillUSDomiciled", "required, YesNo"},
                new string[] {"IsDeclarantAnIndividualResident", "required, YesNo"},
                new string[] {"IsDeclarantCreatedPartnershipCorporationOrLLC", "required, YesNo"},
                new string[] {"DeclarantIsUSCitizenOrUSResidentEstate", "required, YesNo"},
                new string[] {"IsDeclarantTrustUponUSCourt", "required, YesNo"},
                new string[] {"IsDeclarantTrustUSPerson", "required, YesNo"},
                new string[] {"DeclarantCommitmentStatus", "required, Bool"}
            };
    }
}
