/*
 * Validates up to three beneficiaries for a change of beneficiary clause on death. Each
 * beneficiary is a table of field names paired with comma-separated rule tags, such as "required",
 * "maxLength250", "percentage" and "dob", and IsSatisfiedby matches each tag with string.Contains
 * to decide which checks to run on that field. The first beneficiary is always checked. The second
 * and third are only checked when the entity's IsSecondBeneficiaryAdded or IsThirdBeneficiaryAdded
 * flag reads true. All failures from all beneficiaries are collected into one ValidationResult.
 */
using System;
using System.Collections.Generic;
using FluentValidation.Results;
using Dalsalix.Ecap.Entity;
using System.Data;
using System.Linq;
using Dalsalix.Ecap.TagValidator;
namespace TagValidators.MigratedFromWorkflow.ChangeOfBeneficiaryClauseInCaseOfDeath
{
    public class ChangeOfBeneficiaryClauseActivityTagValidator : ITagSpecificValidator
    {

        /// <summary>
        /// Each row is {entity key, rule tags}, and the tag string is matched by substring, so
        /// adding a tag to the string is enough to switch on its check. Of the three tables, only
        /// this one has a "percentage" tag, on FirstBeneficiaryPercentage.
        /// </summary>
        readonly string[][] firstBeneficiaryProperties = new string[][]{
            new string []{"FirstBeneficiarySalutation","required, maxLength250"},
            new string []{"FirstBeneficiaryRank","maxLength250"},
            new string []{"FirstBeneficiaryPercentage","percentage, maxLength250"},
            new string []{"FirstBeneficiaryNameOrCorporateName","required, maxLength250"},
            new string []{"FirstBeneficiaryFirstName", "required, maxLength250"},
            new string []{"FirstBeneficiaryStreetNameAndNumber","required, maxLength250"},
            new string []{"FirstBeneficiaryPostcodeAndTownOrCity","required, maxLength250"},
            new string []{"FirstBeneficiaryCountry","required, maxLength250"},
            new string []{"FirstBeneficiaryBirthOrIncorporationDate","required, dob, maxLength250"},
            new string []{"FirstBeneficiaryBirthPlace","required, maxLength250"},
            new string []{"FirstBeneficiaryGender","maxLength250"},
            new string []{"FirstBeneficiaryRelationToPolicyholder","maxLength250"},
            new string []{"FirstBeneficiarySubsidiaryBeneficiary","maxLength250"},
        };
        /// <summary>
        /// Same layout as the first table, but SecondBeneficiaryCountry only carries "required", so
        /// its length is not limited, and SecondBeneficiaryBirthPlace is optional.
        /// </summary>
        readonly string[][] secondBeneficiaryProperties = new string[][]{
            new string []{"SecondBeneficiarySalutation","required, maxLength250"},
            new string []{"SecondBeneficiaryRank","maxLength250"},
            new string []{"SecondBeneficiaryPercentage","maxLength250"},
            new string []{"SecondBeneficiaryNameOrCorporateName","required, maxLength250"},
            new string []{"SecondBeneficiaryFirstName", "required, maxLength250"},
            new string []{"SecondBeneficiaryStreetNameAndNumber","required, maxLength250"},
            new string []{"SecondBeneficiaryPostcodeAndTownOrCity","required, maxLength250"},
            new string []{"SecondBeneficiaryCountry","required"},
            new string []{"SecondBeneficiaryBirthOrIncorporationDate","required, dob, maxLength250"},
            new string []{"SecondBeneficiaryBirthPlace","maxLength250"},
            new string []{"SecondBeneficiaryGender","maxLength250"},
            new string []{"SecondBeneficiaryRelationToPolicyholder","maxLength250"},
            new string []{"SecondBeneficiarySubsidiaryBeneficiary","maxLength250"},
        };
        /// <summary>
        /// Matches the second table except that ThirdBeneficiaryCountry also carries maxLength250.
        /// </summary>
        readonly string[][] thirdBeneficiaryProperties = new string[][]{
            new string []{"ThirdBeneficiarySalutation","required, maxLength250"},
            new string []{"ThirdBeneficiaryRank","maxLength250"},
            new string []{"ThirdBeneficiaryPercentage","maxLength250"},
            new string []{"ThirdBeneficiaryNameOrCorporateName","required, maxLength250"},
            new string []{"ThirdBeneficiaryFirstName", "required, maxLength250"},
            new string []{"ThirdBeneficiaryStreetNameAndNumber","required, maxLength250"},
            new string []{"ThirdBeneficiaryPostcodeAndTownOrCity","required, maxLength250"},
            new string []{"ThirdBeneficiaryCountry","required, maxLength250"},
            new string []{"ThirdBeneficiaryBirthOrIncorporationDate","required, dob, maxLength250"},
            new string []{"ThirdBeneficiaryBirthPlace","maxLength250"},
            new string []{"ThirdBeneficiaryGender","maxLength250"},
            new string []{"ThirdBeneficiaryRelationToPolicyholder","maxLength250"},
            new string []{"ThirdBeneficiarySubsidiaryBeneficiary","maxLength250"},
        };


        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            List<ValidationFailure> errors = new List<ValidationFailure>();
            // The first beneficiary's fields are validated regardless of any flag on the entity.
            foreach (var prop in firstBeneficiaryProperties)
            {
                var targetProp = JsonHelpers.GetValue<string>(entity, prop[0]);
                // A required field that is empty records a failure but does not leave the
                // iteration, so the later tag checks still see the empty value.
                if (prop[1].Contains("required"))
                {
                    if (string.IsNullOrEmpty(targetProp))
                    {
                        errors.Add(new ValidationFailure(prop[0], prop[0] + " is required"));
                    }
                }
                else {
                    // An optional field that is empty is skipped entirely, so for example an empty
                    // FirstBeneficiaryRank gets no checks at all.
                    if (string.IsNullOrEmpty(targetProp))
                    {
                        continue;
                    }
                }
                // The length check guards against null and empty itself, because
                // required-but-empty values reach this point. A 251-character value fails, and a
                // 250-character value passes.
                if (prop[1].Contains("maxLength250"))
                {
                    if (!string.IsNullOrEmpty(targetProp) && targetProp.Length > 250)
                    {
                        errors.Add(new ValidationFailure(prop[0], prop[0] + " max length exceed"));
                    }
                }
                // The value is handed to ValidatorHelpers.IsPercentValue whenever the tag is
                // present; the decision is left to that helper.
                if (prop[1].Contains("percentage"))
                {
                    if (!ValidatorHelpers.IsPercentValue(targetProp))
                    {
                        errors.Add(new ValidationFailure(prop[0], prop[0] + " is not a valid percentage value"));
                    }
                }
                // Birth or incorporation dates are checked by ValidatorHelpers.isValidDoB, and a
                // rejection is reported under the field's own key.
                if (prop[1].Contains("dob"))
                {
                    if (!ValidatorHelpers.isValidDoB(targetProp))
                    {
                        errors.Add(new ValidationFailure(prop[0], prop[0] + " is not a valid percentage value"));
                    }
                }
            }
            // The second beneficiary block only runs when this flag reads true, so a second
            // beneficiary's data is ignored when the flag is false.
            var isSecondAdded = JsonHelpers.GetValue<bool>(entity, "IsSecondBeneficiaryAdded");
            if (isSecondAdded)
            {
                foreach (var prop in secondBeneficiaryProperties)
                {
                    var targetProp = JsonHelpers.GetValue<string>(entity, prop[0]);
                    // This loop has no early exit for empty optional fields. An empty value
                    // therefore always reaches the length guard, and for tagged fields also the
                    // dob check.
                    if (prop[1].Contains("required"))
                    {
                        if (string.IsNullOrEmpty(targetProp))
                        {
                            errors.Add(new ValidationFailure(prop[0], prop[0] + " is required"));
                        }
                    }
                    if (prop[1].Contains("maxLength250"))
                    {
                        if (!string.IsNullOrEmpty(targetProp) && targetProp.Length > 250)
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
                }
            }
            // The third beneficiary is gated by its own flag, independently of the second, so it
            // can be validated even when IsSecondBeneficiaryAdded is false.
            var isThirdAdded = JsonHelpers.GetValue<bool>(entity, "IsThirdBeneficiaryAdded");
            if (isThirdAdded)
            {
                foreach (var prop in thirdBeneficiaryProperties)
                {
                    var targetProp = JsonHelpers.GetValue<string>(entity, prop[0]);
                    if (prop[1].Contains("required"))
                    {
                        if (string.IsNullOrEmpty(targetProp))
                        {
                            errors.Add(new ValidationFailure(prop[0], prop[0] + " is required"));
                        }
                    }
                    if (prop[1].Contains("maxLength250"))
                    {
                        if (!string.IsNullOrEmpty(targetProp) && targetProp.Length > 250)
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
                }
            }
            // Failures from all checked beneficiaries end up in one result, in table order.
            return new ValidationResult(errors);
        }
    }
}
