/*
 * Validates the optional estimated-activity fields for a legal-entity policyholder. Text, percent
 * and date keys are checked by kind, the annual income amount must be positive and within the
 * digit limit, and the free-entered income figure is parsed and tested against the bounds of the
 * income band chosen in PENAApproximateNetAnnualGlobalIncome. All checks skip empty values and add
 * to one failure list returned as a ValidationResult.
 */
using FluentValidation.Results;
using Selise.Ecap.Entity;
using Selise.Ecap.TagValidator;


using System;
using System.Collections.Generic;

namespace TagValidators.MigratedFromWorkflow.ApplicationProcess
{
    public class AppProcessPolicyHolderEstimatedLegalActivityTagValidator : ITagSpecificValidator
    {
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            var validationFailures = new List<ValidationFailure>();

            #region Non-Required
            // Text keys are only length-checked; empty values are skipped, so none of them is
            // required.
            foreach (var field in textFields)
            {
                var value = JsonHelpers.GetValue<string>(entity, field);
                if (!string.IsNullOrEmpty(value))
                {
                    if (!ValidatorHelpers.IsTextLengthValid(value))
                    {
                        validationFailures.Add(new ValidationFailure(field, "Maximum character exceeded."));
                    }
                }
            }

            foreach (var field in pecentFields)
            {
                var value = JsonHelpers.GetValue<string>(entity, field);
                if (!string.IsNullOrEmpty(value))
                {
                    // Percent and digit-length failures are added independently, so one value can
                    // report both.
                    if (!ValidatorHelpers.IsPercentValue(value))
                    {
                        validationFailures.Add(new ValidationFailure(field, "Percent should be 0 to 100."));
                    }
                    if (!ValidatorHelpers.IsNumberLengthValid(value))
                    {
                        validationFailures.Add(new ValidationFailure(field, "Maximum digit exceeded."));
                    }
                }
            }

            foreach (var field in dateFields)
            {
                var value = JsonHelpers.GetValue<string>(entity, field);
                if (!string.IsNullOrEmpty(value))
                {
                    // Only validity is checked, not whether the date lies in any range.
                    if (!ValidatorHelpers.IsValidDate(value))
                    {
                        validationFailures.Add(new ValidationFailure(field, "Invalid Date."));
                    }
                }
            }
            #endregion

            #region
            // This single amount gets the same positive and digit-length pair of checks as the
            // number fields in AppProcessPolicyHolderEstimatedActivityTagValidator.
            var annualGlobalIncome = JsonHelpers.GetValue<string>(entity, "PEApproximateNetAnnualGlobalIncomeAmount");
            if (!string.IsNullOrEmpty(annualGlobalIncome))
            {
                if (!ValidatorHelpers.IsPositiveValue(annualGlobalIncome))
                {
                    validationFailures.Add(new ValidationFailure("PEApproximateNetAnnualGlobalIncomeAmount", "Invalid."));
                }
                if (!ValidatorHelpers.IsNumberLengthValid(annualGlobalIncome))
                {
                    validationFailures.Add(new ValidationFailure("PEApproximateNetAnnualGlobalIncomeAmount", "Maximum digit exceeded."));
                }
            }

            var netYearlyAddition = JsonHelpers.GetValue<string>(entity, "PENAApproximateNetAnnualGlobalIncomeAmountOther");
            // The band is read only when an income figure was entered; with no figure, the band
            // value is not checked here at all.
            if (!string.IsNullOrEmpty(netYearlyAddition))
            {


                var incomeRange = JsonHelpers.GetValue<string>(entity, "PENAApproximateNetAnnualGlobalIncome");
                // Both bounds start at -1, so a band code matching none of the four below leaves
                // the range at [-1, -1], and any parsed figure other than -1 then fails the limit
                // check.
                var minValue = -1L;
                var maxValue = -1L;
                // Band codes are compared exactly; the middle two contain an en dash, so a code
                // written with a plain hyphen would fall through to the -1 default.
                if (incomeRange == "EUR_LESS_THAN_EQ_50000")
                {
                    minValue = 0;
                    maxValue = 50000;
                }
                else if (incomeRange == "EUR_50000–100000")
                {
                    minValue = 50001;
                    maxValue = 100000;
                }
                else if (incomeRange == "EUR_100000–150000")
                {
                    minValue = 100001;
                    maxValue = 150000;
                }
                else if (incomeRange == "EUR_GREATER_THAN_150000")
                {
                    // The top band runs from 150000 to 10^15; for example, 200000 passes, while
                    // 149999 fails with "Limit invalid.".
                    minValue = 150000;
                    maxValue = 1000000000000000;
                }

                // The digit-length check runs apart from parsing, so an overlong figure may add
                // this failure and then also fail parsing or the range test.
                if (!ValidatorHelpers.IsNumberLengthValid(netYearlyAddition))
                {
                    validationFailures.Add(new ValidationFailure("PENAApproximateNetAnnualGlobalIncomeAmountOther", "Maximum digit exceeded."));
                }
                // long.TryParse accepts only whole numbers, so a figure such as "60000.50" reports
                // "Invalid."; a parsed value is then checked inclusively, e.g. in the
                // EUR_50000–100000 band (50001 to 100000) 75000 passes and 50000 fails.
                if (!long.TryParse(netYearlyAddition, out long value))
                {
                    validationFailures.Add(new ValidationFailure("PENAApproximateNetAnnualGlobalIncomeAmountOther", "Invalid."));
                }
                else if (value < minValue || value > maxValue)
                {
                    validationFailures.Add(new ValidationFailure("PENAApproximateNetAnnualGlobalIncomeAmountOther", "Limit invalid."));
                }
            }
            #endregion


            return new ValidationResult(validationFailures);
        }

        /// <summary>
        /// Keys length-checked as free text; a key's treatment depends only on which list holds it,
        /// so keys here are not checked as percentages or dates whatever their names suggest.
        /// </summary>
        private readonly string[] textFields =
        {
            "PEOthersPercentageValue",
            "PECountryOfFundOrigin",
            "PEOperationalActivitiesValue",
            "PECapitalContributionsValue",
            "PEPassiveActivitiesValue",
            "PEEconomicFundOtherValue",
            "PENameAndCountryOfEstablishmentForBankTransfer",
            "PEChequeNameAndCountryOfEstablishmentForBankTransfer",
            "PEsurnamesCorporateName",
            "PEfirstName",
            "PEStreetNameOrNumber",
            "PEPostCodeAndTown",
            "PERelationshipToThePolicyHolder",
            "PEoperationalActivitiesOfProfessionalOrigin",
            "PEcapitalContributionsOfProfessionalOrigin",
            "PEpassiveActivitiesOfProfessionalOrigin",
            "PEotherJustificationOfProfessionalOrigin",
            "PENameAndCountryOfEstablishmentForBankTransferPayment",
            "PENameAndCountryOfEstablishmentForChequePayment",
            "PEsurnamesCorporateNameOther",
            "PEfirstNameOther",
            "PEStreetNameOrNumberOther",
            "PEPostCodeAndTownOther",
            "PERelationshipToThePolicyHolderOther",
            "PEparticipationPercentageBeneficial",
            "PErelationshipToPolicyholderBeneficial",
            "PEparticipationPercentageBeneficial2",
            "PEparticipationPercentageBeneficial2",
            "PEparticipationPercentageBeneficial2",
            "PErelationshipToPolicyholderBeneficial2",
            "PEsurnameBeneficial",
            "PEfirstNameBeneficial",
            "PEStreetNameOrNumberBeneficial",
            "PEPostCodeAndTownBeneficial",
            "PEdateOfBirthIncorporationBeneficial",
            "PEsurnameBeneficial2",
            "PEfirstNameBeneficial2",
            "PEStreetNameOrNumberBeneficial2",
            "PEPostCodeAndTownBeneficial2",
            "PEcountryBeneficial2",
            "PEdateOfBirthIncorporationBeneficial2",
        };

        /// <summary>
        /// Keys that must pass the percent and digit-length checks when present.
        /// </summary>
        private readonly string[] pecentFields =
        {
            "PERealStatePercentage",
            "PEFixedAssetsPercentage",
            "PEFinancialAssetsPercentage",
            "PELiquiditiesPercentage",
            "PEOthersPercentage",
            "PEGDRealStatePercentage",
            "PEGDFixedAssetsPercentage",
            "PEGDFinancialAssetsPercentage",
            "PEGDLiquiditiesPercentage",
            "PEGDOthersPercentageText",
        };
        /// <summary>
        /// Keys that must pass the date check when present; they are spelled differently from the
        /// dateOfBirthIncorporation keys in the text list.
        /// </summary>
        private readonly string[] dateFields =
       {
           "PEDateOfBirthOrIncorporation",
           "PEDateOfBirthOrIncorporationOther",
           "PEDateOfBirthOrIncorporationBeneficial",
           "PEDateOfBirthOrIncorporationBeneficial2",
        };


    }
}
