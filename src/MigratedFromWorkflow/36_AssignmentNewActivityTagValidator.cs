/*
 * Validates up to three beneficiaries of a new beneficiary clause, but only when the clause answer
 * is "YES". Otherwise the result is empty. Each beneficiary's keys are its position word followed
 * by a shared field name. The first is always checked, and the second and third each only when
 * their own completion flag is set. Per beneficiary, optional text is length-checked, required
 * text and the birth or incorporation date must be present, and the date must parse and be before
 * today. All failures are collected into one result.
 */
using FluentValidation.Results;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.TagValidator;
using System;
using System.Collections.Generic;
using TagValidators.Helpers;
namespace TagValidators.MigratedFromWorkflow.AssignmentDonationAndPledge
{
    public class AssignmentNewActivityTagValidator : ITagSpecificValidator
    {
        /// <summary>
        /// Key prefixes. For example, "Second" + "BeneficiaryFirstName" gives
        /// "SecondBeneficiaryFirstName".
        /// </summary>
        private readonly string[] numbers = new[] { "First", "Second", "Third" };

        private readonly string[] textFields = new[] { "BeneficiaryRank", "BeneficiaryRelationToPolicyholder", "BeneficiarySubsidiaryBeneficiary" };

        private readonly string[] textRequiredFields = new[]{ "BeneficiaryNameOrCorporateName", "BeneficiaryFirstName", "BeneficiaryStreetNameAndNumber",
            "BeneficiaryPostcodeAndTownOrCity", "BeneficiaryCountry","BeneficiaryBirthPlace"};

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            List<ValidationFailure> failures = new List<ValidationFailure>();

            string newBeneficiaryClause = (string)JsonHelpers.GetValue<string>(entity, "NewBeneficiaryClause");

            // Exact, case-sensitive match. Any other value, including null, skips all checks and
            // returns a valid result.
            if (newBeneficiaryClause == "YES")
            {
                bool isCompleteSecondBeneficiary = (bool)JsonHelpers.GetValue<bool>(entity, "IsCompleteSecondBeneficiary");
                bool isCompleteThirdBeneficiary = (bool)JsonHelpers.GetValue<bool>(entity, "IsCompleteThirdBeneficiary");

                foreach (var number in numbers)
                {
                    // The second and third beneficiaries are gated independently. The third is
                    // checked when its flag is set, even if the second is not.
                    if (number == "Second" && !isCompleteSecondBeneficiary)
                    {
                        continue;
                    }
                    if (number == "Third" && !isCompleteThirdBeneficiary)
                    {
                        continue;
                    }

                    foreach (string field in textFields)
                    {
                        string textValue = (string)JsonHelpers.GetValue<string>(entity, number + field);

                        if (!string.IsNullOrEmpty(textValue))
                        {
                            if (!ValidatorHelpers.IsTextLengthValid(textValue))
                            {
                                failures.Add(new ValidationFailure(number + field, "Maximum character exceeded."));
                            }
                        }
                    }

                    foreach (string field in textRequiredFields)
                    {
                        string textValue = (string)JsonHelpers.GetValue<string>(entity, number + field);

                        // A blank required field adds a failure and skips the length check. A
                        // filled one gets only the length check.
                        if (string.IsNullOrEmpty(textValue))
                        {
                            failures.Add(new ValidationFailure(number + field, number + field + " is required."));
                        }
                        else
                        {
                            if (!ValidatorHelpers.IsTextLengthValid(textValue))
                            {
                                failures.Add(new ValidationFailure(number + field, "Maximum character exceeded."));
                            }
                        }
                    }

                    string beneficiaryPercentage = (string)JsonHelpers.GetValue<string>(entity, number + "BeneficiaryPercentage");

                    // The percentage is optional. When present, the range failure and the digit
                    // failure can both be reported.
                    if (!string.IsNullOrEmpty(beneficiaryPercentage))
                    {
                        if (!ValidatorHelpers.IsPercentValue(beneficiaryPercentage))
                        {
                            failures.Add(new ValidationFailure(number + "BeneficiaryPercentage", "Percent should be 0 to 100."));
                        }

                        if (!ValidatorHelpers.IsNumberLengthValid(beneficiaryPercentage))
                        {
                            failures.Add(new ValidationFailure(number + "BeneficiaryPercentage", "Maximum digit exceeded."));
                        }
                    }


                    string beneficiaryBirthOrIncorporationDate = (string)JsonHelpers.GetValue<string>(entity, number + "BeneficiaryBirthOrIncorporationDate");

                    // Unlike the percentage, the date is required for every beneficiary that is
                    // checked.
                    if (string.IsNullOrEmpty(beneficiaryBirthOrIncorporationDate))
                    {
                        failures.Add(new ValidationFailure(number + "BeneficiaryBirthOrIncorporationDate", "This field is required."));
                    }
                    else
                    {
                        DateTime DateOfBirth;
                        // DateTime.TryParse uses the current culture's formats.
                        if (!DateTime.TryParse(beneficiaryBirthOrIncorporationDate, out DateOfBirth))
                        {
                            failures.Add(new ValidationFailure(number + "BeneficiaryBirthOrIncorporationDate", "Invalid date format."));
                            // Moves to the next beneficiary without the future-date check, because
                            // no date was parsed. This is the last step for a beneficiary, so
                            // nothing else is skipped.
                            continue;
                        }

                        DateTime localDateOfBirth = DateOfBirth.Date;
                        DateTime today = DateTime.Today;

                        // Because of >=, today's date is rejected as well as later dates.
                        if (localDateOfBirth >= today)
                        {
                            failures.Add(new ValidationFailure(number + "BeneficiaryBirthOrIncorporationDate", "Date should not be future date."));
                        }
                    }
                }
            }
            return new ValidationResult(failures);
        }
    }
}
