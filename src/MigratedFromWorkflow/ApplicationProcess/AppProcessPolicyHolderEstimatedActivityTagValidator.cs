/*
 * Validates the optional estimated-activity fields of a policyholder, grouping keys by kind:
 * numbers must be positive and within the digit limit, text within the text length, percentages
 * pass the percent and digit checks, and dates must be valid. Every group skips empty values, so
 * nothing here is required, and all failures are collected into one ValidationResult.
 */
using FluentValidation.Results;
using Selise.Ecap.Entity;
using Selise.Ecap.TagValidator;


using System.Collections.Generic;

namespace TagValidators.MigratedFromWorkflow.ApplicationProcess
{
    public class AppProcessPolicyHolderEstimatedActivityTagValidator : ITagSpecificValidator
    {

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            var validationFailures = new List<ValidationFailure>();
            #region Non-Required Fields
            // The four loops are independent; their order only fixes the order in which failures
            // appear in the result.
            foreach (var field in numberFields)
            {
                var value = JsonHelpers.GetValue<string>(entity, field);
                if (!string.IsNullOrEmpty(value))
                {
                    // Positivity and length are checked separately, so one value can add both
                    // "Invalid." and "Maximum digit exceeded.".
                    if (!ValidatorHelpers.IsPositiveValue(value))
                    {
                        validationFailures.Add(new ValidationFailure(field, "Invalid."));
                    }
                    if (!ValidatorHelpers.IsNumberLengthValid(value))
                    {
                        validationFailures.Add(new ValidationFailure(field, "Maximum digit exceeded."));
                    }
                }
            }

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
                    // A non-empty value that fails the percent check still goes through the
                    // digit-length check, so both failures can appear.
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
                    // Dates only get a validity check; no range or ordering between the date
                    // fields is enforced.
                    if (!ValidatorHelpers.IsValidDate(value))
                    {
                        validationFailures.Add(new ValidationFailure(field, "Invalid Date."));
                    }
                }
            }

            #endregion
            return new ValidationResult(validationFailures);
        }

        #region Non-Required Fields




        /// <summary>
        /// Free-text keys; PEOthersPercentageValue is listed here as text, while PEOthersPercentage
        /// is in the percent list.
        /// </summary>
        private readonly string[] textFields =
        {
            "PEOthersPercentageValue",
            "PENatureOfTheTransaction",
            "PERelationshipBetweenTheDonorAndThePolicyholder",
            "PECountryOfFundOrigin",
            "PESavingOfProfessionalOrigin",
            "PESavingOfFamilyOrigin",
            "PESavingOfOtherOrigin",
            "PENatureOfTheInheritance",
            "PECurrency",
            "PERelationshipToDeceased",
            "PEspeculativeGainsNatureOfTransaction",
            "PENatureOfTransaction",
            "PENameAndCountryOfEstablishmentForBankTransfer",
            "PEChequeNameAndCountryOfEstablishmentForBankTransfer",
            "PEsurnamesCorporateName",
            "PEfirstName",
            "PEStreetNameOrNumber",
            "PEPostCodeAndTown",
            "PERelationshipToThePolicyHolder"

        };
        /// <summary>
        /// Percentage keys; adding one here applies both the percent and digit-length checks.
        /// </summary>
        private readonly string[] pecentFields =
        {
            "PERealStatePercentage",
            "PEsecuritiePercentage",
            "PEOthersPercentage",
        };

        /// <summary>
        /// Keys checked as positive numbers within the digit limit.
        /// </summary>
        private readonly string[] numberFields =
        {
            "PEApproximateNetAnnualGlobalIncomeAmount",
            "PEInheritanceAmount",
        };

        /// <summary>
        /// Keys whose values must pass the date check.
        /// </summary>
        private readonly string[] dateFields =
        {
            "PEDonationDate",
            "PEDateOfBirthForFundsEconomicalInheritance",
            "PEDateOfTransaction",
            "PEDateOfBirthOrIncorporation",
        };

        #endregion
    }
}
