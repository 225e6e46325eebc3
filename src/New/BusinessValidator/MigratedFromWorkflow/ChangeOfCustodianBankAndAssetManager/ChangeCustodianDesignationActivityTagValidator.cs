/*
 * Validates the optional contact and fee fields of a custodian bank and asset manager designation.
 * Each field is paired with comma-separated rule tags, and IsSatisfiedby runs one helper check per
 * tag that the field's tag string contains. Empty fields are skipped before any format check, and
 * every failure is collected into a single ValidationResult.
 */
using System;
using System.Collections.Generic;
using FluentValidation.Results;
using Dalsalix.Ecap.Entity;
using System.Data;
using System.Linq;
using Dalsalix.Ecap.TagValidator;
namespace TagValidators.MigratedFromWorkflow.ChangeOfCustodianBankAndAssetManager
{
    public class ChangeCustodianDesignationActivityTagValidator : ITagSpecificValidator
    {

        /// <summary>
        /// Rows are {entity key, rule tags}; because no row carries "required", any field may be
        /// left empty and is then not checked.
        /// </summary>
        readonly string[][] allProperties = new string[][]{
            new string []{"InvestmentManagerContactPersonName","maxLength250"},
            new string []{"InvestmentManagerContactPersonFirstName","maxLength250"},
            new string []{"InvestmentManagerContactPersonTelephone","maxLength250, phone"},
            new string []{"InvestmentManagerContactPersonEmail","maxLength250, email"},
            new string []{"InvestmentManagerContactPersonFax","maxLength250, fax"},
            new string []{"CustodianBankName","maxLength250"},
            new string []{"CustodianBankStreetNameAndNumber","maxLength250"},
            new string []{"CustodianBankPostCodeAndTown","maxLength250"},
            new string []{"CustodianBankContactPersonName","maxLength250"},
            new string []{"CustodianBankContactPersonFirstName","maxLength250"},
            new string []{"CustodianBankContactPersonTelephone","maxLength250, phone"},
            new string []{"CustodianBankContactPersonEmail","maxLength250, email"},
            new string []{"CustodianBankContactPersonFax","maxLength250, fax"},
            new string []{"InvestmentManagementChargePercentage", "maxLength250, percentage"},
            new string []{"CustodyChargePercentage","maxLength250, percentage"},
            new string []{"AllInFee","maxLength250, percentage"},
        };
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            List<ValidationFailure> errors = new List<ValidationFailure>();
            foreach (var prop in allProperties)
            {
                var targetProp = JsonHelpers.GetValue<string>(entity, prop[0]);
                // A required-but-empty field reports once and moves on, so no format check ever
                // sees a missing required value.
                if (prop[1].Contains("required"))
                {
                    if (string.IsNullOrEmpty(targetProp))
                    {
                        errors.Add(new ValidationFailure(prop[0], prop[0] + " is required"));
                        continue;
                    }
                }
                else {
                    // Optional empty values leave the iteration here. This is what lets the length
                    // check below call targetProp.Length without a null guard.
                    if (string.IsNullOrEmpty(targetProp))
                    {
                        continue;
                    }
                }

                // A 251-character value fails and a 250-character value passes. Fields tagged with
                // both a length and a format rule can report two failures.
                if (prop[1].Contains("maxLength250"))
                {
                    if (targetProp.Length > 250)
                    {
                        errors.Add(new ValidationFailure(prop[0], prop[0] + " max length exceed"));
                    }
                }
                if (prop[1].Contains("percentage"))
                {
                    if (!ValidatorHelpers.IsPercentValue(targetProp))
                    {
                        errors.Add(new ValidationFailure(prop[0], prop[0] + " is not a valid percentage value"));
                    }
                }
                if (prop[1].Contains("dob"))
                {
                    if (!ValidatorHelpers.isValidDoB(targetProp))
                    {
                        errors.Add(new ValidationFailure(prop[0], prop[0] + " is not a valid percentage value"));
                    }
                }
                // Email fields are judged by ValidatorHelpers.isValidEmail, and phone fields by
                // IsValidPhoneNumber below.
                if (prop[1].Contains("email"))
                {
                    if (!ValidatorHelpers.isValidEmail(targetProp))
                    {
                        errors.Add(new ValidationFailure(prop[0], prop[0] + " is not a valid email address"));
                    }
                }
                if (prop[1].Contains("phone"))
                {
                    if (!ValidatorHelpers.IsValidPhoneNumber(targetProp))
                    {
                        errors.Add(new ValidationFailure(prop[0], prop[0] + " is not a valid phone number"));
                    }
                }
                if (prop[1].Contains("positiveNumber"))
                {
                    if (!ValidatorHelpers.IsPositiveValue(targetProp))
                    {
                        errors.Add(new ValidationFailure(prop[0], prop[0] + " is not a valid email address"));
                    }
                }
                // Fax fields use ValidatorHelpers.isValidFax, and a rejection is reported as an
                // invalid fax address.
                if (prop[1].Contains("fax"))
                {
                    if (!ValidatorHelpers.isValidFax(targetProp))
                    {
                        errors.Add(new ValidationFailure(prop[0], prop[0] + " is not a valid fax address"));
                    }
                }
            }
            return new ValidationResult(errors);
        }
    }
}
