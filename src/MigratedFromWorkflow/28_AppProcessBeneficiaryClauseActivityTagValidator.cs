/*
 * Validates the beneficiary clause. It first checks that the two selection flags are not both set.
 * When the professional-origin flag is on, it checks up to four beneficiary blocks, whose keys
 * differ only by a suffix. Each block after the first is checked only if the previous block's "add
 * another" answer is "YES". The two loan text fields are checked whatever the flags are. All
 * failures are collected into one result, and blank values inside a block are never reported.
 */
using FluentValidation.Results;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.TagValidator;
using System.Collections.Generic;
using TagValidators.Helpers;
namespace TagValidators.MigratedFromWorkflow.ApplicationProcess
{
    public class AppProcessBeneficiaryClauseActivityTagValidator : ITagSpecificValidator
    {
        /// <summary>
        /// Index 0 is empty, so the first beneficiary's keys have no suffix. For example,
        /// "BCRelation" + suffix[2] gives "BCRelation3rd".
        /// </summary>
        private readonly string[] suffix = { "", "2nd", "3rd", "4th" };
        private readonly string[] textFieldsForBeneficiary = new[] { "BCFirstBeneficiaryRank", "BCRelation", "BCFirstBeneficiaryRelationToPolicyholder", "BCFirstBeneficiarySubsidiaryBeneficiary"};
        private readonly string[] textRequiredFieldsForBeneficiary = new[] { "BCFirstBeneficiaryNameOrCorporateName", "BCFirstBeneficiaryFirstName", "BCFirstBeneficiaryStreetNameAndNumber",
            "BCFirstBeneficiaryPostcodeAndTownOrCity", "BCCountry", "BCFirstBeneficiaryBirthPlace"};
       
        private readonly string[] otherTextFields = new[] { "BCLoadNameAndAddress", "BCPurposeOfTheLoan" };
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            List<ValidationFailure> failures = new List<ValidationFailure>();
            // Both flags set gives one failure under a combined property name. Validation still
            // goes on and does not stop.
            bool BCSpecificBeneficiary = (bool)JsonHelpers.GetValue<bool>(entity, "BCSpecificBeneficiary");
            bool BCProfessionalOrigin = (bool)JsonHelpers.GetValue<bool>(entity, "BCProfessionalOrigin");
            if (BCSpecificBeneficiary && BCProfessionalOrigin)
            {
                    failures.Add(new ValidationFailure("BCSpecificBeneficiary & BCProfessionalOrigin", "Select only one."));
            }
            // The beneficiary blocks are inspected only when this flag is true. Otherwise only the
            // loan text fields below are checked.
            if (BCProfessionalOrigin)
            {
                for (int i = 0; i < 4; i++)
                {
                    // The first block is always checked. For i > 0, the flag is read from the
                    // previous block's key. For example, i = 2 reads "BCAddAnotherBeneficiary2nd"
                    // to decide whether the "3rd" fields are checked. Each block depends only on
                    // the flag just before it, and the match is an exact, case-sensitive "YES".
                    string BCAddAnotherBeneficiary = "YES";
                    if (i != 0)
                    {
                        BCAddAnotherBeneficiary = (string)JsonHelpers.GetValue<string>(entity, "BCAddAnotherBeneficiary" + suffix[i - 1]);
                    }
                    if (BCAddAnotherBeneficiary == "YES")
                    {
                        foreach (string field in textFieldsForBeneficiary)
                        {
                            string textValue = (string)JsonHelpers.GetValue<string>(entity, field + suffix[i]);

                            if (!string.IsNullOrEmpty(textValue))
                            {
                                if (!ValidatorHelpers.IsTextLengthValid(textValue))
                                {
                                    failures.Add(new ValidationFailure(field + suffix[i], "Maximum character exceeded."));
                                }
                            }
                        }

                        foreach (string field in textRequiredFieldsForBeneficiary)
                        {
                            // Here the values get the same treatment as the previous list: blanks
                            // pass, and only non-blank text is length-checked.
                            string textValue = (string)JsonHelpers.GetValue<string>(entity, field + suffix[i]);

                            if (!string.IsNullOrEmpty(textValue))
                            {
                                if (!ValidatorHelpers.IsTextLengthValid(textValue))
                                {
                                    failures.Add(new ValidationFailure(field + suffix[i], "Maximum character exceeded."));
                                }
                            }

                        }
                        string beneficiaryPercentage = (string)JsonHelpers.GetValue<string>(entity, "BCFirstBeneficiaryPercentage" + suffix[i]);
                        if (!string.IsNullOrEmpty(beneficiaryPercentage))
                        {
                            // The range check and the digit-length check are separate, so one
                            // percentage can add two failures.
                            if (!ValidatorHelpers.IsPercentValue(beneficiaryPercentage))
                            {
                                failures.Add(new ValidationFailure("BCFirstBeneficiaryPercentage" + suffix[i], "Percent should be 0 to 100."));
                            }

                            if (!ValidatorHelpers.IsNumberLengthValid(beneficiaryPercentage))
                            {
                                failures.Add(new ValidationFailure("BCFirstBeneficiaryPercentage" + suffix[i], "Maximum digit exceeded."));
                            }
                        }

                        string beneficiaryBirthOrIncorporationDate = (string)JsonHelpers.GetValue<string>(entity, "BCFirstBeneficiaryBirthOrIncorporationDate" + suffix[i]);
                        // An empty date passes. Only a non-blank date is handed to IsValidDate.
                        if (string.IsNullOrEmpty(beneficiaryBirthOrIncorporationDate))
                        {
                        }
                        else
                        {
                            if (!ValidatorHelpers.IsValidDate(beneficiaryBirthOrIncorporationDate))
                            {
                                failures.Add(new ValidationFailure("BCFirstBeneficiaryBirthOrIncorporationDate" + suffix[i], "Invalid Date."));
                            }
                        }
                    }
                }
            }
            // Checked for every entity, outside the professional-origin branch.
            foreach (string field in otherTextFields)
            {
                string textValue = (string)JsonHelpers.GetValue<string>(entity, field);

                if (!string.IsNullOrEmpty(textValue))
                {
                    if (!ValidatorHelpers.IsTextLengthValid(textValue))
                    {
                        failures.Add(new ValidationFailure(field, "Maximum character exceeded."));
                    }
                }
            }
            return new ValidationResult(failures);
        }
    }
}
