/*
 * Validates the beneficiary section of a record. It reads every beneficiary value from the entity
 * up front, then collects one ValidationFailure per field that breaks its rule, without stopping
 * at the first failure. Up to four beneficiaries are examined in a nested chain: the first is
 * always checked, and each later one is reached only when the previous level's add answer is
 * exactly "YES". Inside a beneficiary, the detailed fields apply only when its type is "Other", a
 * not-applicable flag can exempt the name, and business identification is required only for the
 * title "LE".
 */
namespace TagValidators.TagBasedValidators.PRIVALIO
{
    using FluentValidation.Results;
    using MigratedFromWorkflow;
    using Dalsalix.Ecap.Entity;
    using Dalsalix.Ecap.TagValidator;
    using System.Collections.Generic;
    using System;
    using Newtonsoft.Json;

    /// <summary>
    /// Holds no fields, so each call to IsSatisfiedby works only from the entity passed in, and one
    /// instance carries no state from one call to the next.
    /// </summary>
    public class SwBeneficiarySurvivalTagValidator : ITagSpecificValidator
    {
        /// <summary>
        /// Returns a FluentValidation result whose errors list every failing field, each keyed by
        /// the entity's property name with the same generic message. An empty list means the entity
        /// passed. Checks at the same level are independent, so one bad field never hides another
        /// beside it. A failing gate, such as a missing type or an add answer other than "YES",
        /// does skip every field nested under it.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            // Failures are added in the order the checks run, from the first beneficiary to the
            // fourth, so the result lists errors grouped by beneficiary.
            var validations = new List<ValidationFailure>();



                          // Reads every field for all four beneficiaries before any check runs,
                          // including those of beneficiaries that are later skipped. The string
                          // keys here must match the entity's property names, and the same names
                          // are reused as the property names of the failures below. Rank and
                          // percentage are read as strings, dates of birth as DateTime and the
                          // not-applicable flags as bool.
                          string beneficiaryFirstType = JsonHelpers.GetValue<string>(entity, "BeneficiaryFirstType");   string beneficiaryFirstOtherTitle = JsonHelpers.GetValue<string>(entity, "BeneficiaryFirstOtherTitle");   string beneficiaryFirstOtherRank = JsonHelpers.GetValue<string>(entity, "BeneficiaryFirstOtherRank");   string beneficiaryFirstOtherPercentage = JsonHelpers.GetValue<string>(entity, "BeneficiaryFirstOtherPercentage");   string beneficiaryFirstOtherCorporateName = JsonHelpers.GetValue<string>(entity, "BeneficiaryFirstOtherCorporateName");   string beneficiaryFirstOtherFirstName = JsonHelpers.GetValue<string>(entity, "BeneficiaryFirstOtherFirstName");   bool beneficiaryFirstOtherFirstNameNotApplicable = JsonHelpers.GetValue<bool>(entity, "BeneficiaryFirstOtherFirstNameNotApplicable");   string beneficiaryFirstOtherStreetName = JsonHelpers.GetValue<string>(entity, "BeneficiaryFirstOtherStreetName");   string beneficiaryFirstOtherPostCode = JsonHelpers.GetValue<string>(entity, "BeneficiaryFirstOtherPostCode");   string beneficiaryFirstOtherCountry = JsonHelpers.GetValue<string>(entity, "BeneficiaryFirstOtherCountry");   DateTime beneficiaryFirstDOB = JsonHelpers.GetValue<DateTime>(entity, "BeneficiaryFirstDOB");   string beneficiaryFirstOtherBirthPlace = JsonHelpers.GetValue<string>(entity, "BeneficiaryFirstOtherBirthPlace");   string beneficiaryFirstOtherNationality = JsonHelpers.GetValue<string>(entity, "BeneficiaryFirstOtherNationality");   string beneficiaryFirstOtherPolicyholderRelation = JsonHelpers.GetValue<string>(entity, "BeneficiaryFirstOtherPolicyholderRelation");   string beneficiaryFirstOtherBusinessIdentification = JsonHelpers.GetValue<string>(entity, "BeneficiaryFirstOtherBusinessIdentification");   string addSecondBeneficiary = JsonHelpers.GetValue<string>(entity, "AddSecondBeneficiary");   string beneficiarySecondType = JsonHelpers.GetValue<string>(entity, "BeneficiarySecondType");   string beneficiarySecondOtherTitle = JsonHelpers.GetValue<string>(entity, "BeneficiarySecondOtherTitle");   string beneficiarySecondOtherRank = JsonHelpers.GetValue<string>(entity, "BeneficiarySecondOtherRank");   string beneficiarySecondOtherPercentage = JsonHelpers.GetValue<string>(entity, "BeneficiarySecondOtherPercentage");   string beneficiarySecondOtherCorporateName = JsonHelpers.GetValue<string>(entity, "BeneficiarySecondOtherCorporateName");   string beneficiarySecondOtherSecondName = JsonHelpers.GetValue<string>(entity, "BeneficiarySecondOtherSecondName");   bool beneficiarySecondOtherSecondNameNotApplicable = JsonHelpers.GetValue<bool>(entity, "BeneficiarySecondOtherSecondNameNotApplicable");   string beneficiarySecondOtherStreetName = JsonHelpers.GetValue<string>(entity, "BeneficiarySecondOtherStreetName");   string beneficiarySecondOtherPostCode = JsonHelpers.GetValue<string>(entity, "BeneficiarySecondOtherPostCode");   string beneficiarySecondOtherCountry = JsonHelpers.GetValue<string>(entity, "BeneficiarySecondOtherCountry");   DateTime beneficiarySecondDOB = JsonHelpers.GetValue<DateTime>(entity, "BeneficiarySecondDOB");   string beneficiarySecondOtherBirthPlace = JsonHelpers.GetValue<string>(entity, "BeneficiarySecondOtherBirthPlace");   string beneficiarySecondOtherNationality = JsonHelpers.GetValue<string>(entity, "BeneficiarySecondOtherNationality");   string beneficiarySecondOtherPolicyholderRelation = JsonHelpers.GetValue<string>(entity, "BeneficiarySecondOtherPolicyholderRelation");   string beneficiarySecondOtherBusinessIdentification = JsonHelpers.GetValue<string>(entity, "BeneficiarySecondOtherBusinessIdentification");   string addThirdBeneficiary = JsonHelpers.GetValue<string>(entity, "AddThirdBeneficiary");   string beneficiaryThirdType = JsonHelpers.GetValue<string>(entity, "BeneficiaryThirdType");   string beneficiaryThirdOtherTitle = JsonHelpers.GetValue<string>(entity, "BeneficiaryThirdOtherTitle");   string beneficiaryThirdOtherRank = JsonHelpers.GetValue<string>(entity, "BeneficiaryThirdOtherRank");   string beneficiaryThirdOtherPercentage = JsonHelpers.GetValue<string>(entity, "BeneficiaryThirdOtherPercentage");   string beneficiaryThirdOtherCorporateName = JsonHelpers.GetValue<string>(entity, "BeneficiaryThirdOtherCorporateName");   string beneficiaryThirdOtherThirdName = JsonHelpers.GetValue<string>(entity, "BeneficiaryThirdOtherThirdName");   bool beneficiaryThirdOtherThirdNameNotApplicable = JsonHelpers.GetValue<bool>(entity, "BeneficiaryThirdOtherThirdNameNotApplicable");   string beneficiaryThirdOtherStreetName = JsonHelpers.GetValue<string>(entity, "BeneficiaryThirdOtherStreetName");   string beneficiaryThirdOtherPostCode = JsonHelpers.GetValue<string>(entity, "BeneficiaryThirdOtherPostCode");   string beneficiaryThirdOtherCountry = JsonHelpers.GetValue<string>(entity, "BeneficiaryThirdOtherCountry");   DateTime beneficiaryThirdDOB = JsonHelpers.GetValue<DateTime>(entity, "BeneficiaryThirdDOB");   string beneficiaryThirdOtherBirthPlace = JsonHelpers.GetValue<string>(entity, "BeneficiaryThirdOtherBirthPlace");   string beneficiaryThirdOtherNationality = JsonHelpers.GetValue<string>(entity, "BeneficiaryThirdOtherNationality");   string beneficiaryThirdOtherPolicyholderRelation = JsonHelpers.GetValue<string>(entity, "BeneficiaryThirdOtherPolicyholderRelation");   string beneficiaryThirdOtherBusinessIdentification = JsonHelpers.GetValue<string>(entity, "BeneficiaryThirdOtherBusinessIdentification");   string addFourthBeneficiary = JsonHelpers.GetValue<string>(entity, "AddFourthBeneficiary");   string beneficiaryFourthType = JsonHelpers.GetValue<string>(entity, "BeneficiaryFourthType");   string beneficiaryFourthOtherTitle = JsonHelpers.GetValue<string>(entity, "BeneficiaryFourthOtherTitle");   string beneficiaryFourthOtherRank = JsonHelpers.GetValue<string>(entity, "BeneficiaryFourthOtherRank");   string beneficiaryFourthOtherPercentage = JsonHelpers.GetValue<string>(entity, "BeneficiaryFourthOtherPercentage");   string beneficiaryFourthOtherCorporateName = JsonHelpers.GetValue<string>(entity, "BeneficiaryFourthOtherCorporateName");   string beneficiaryFourthOtherFourthName = JsonHelpers.GetValue<string>(entity, "BeneficiaryFourthOtherFourthName");   bool beneficiaryFourthOtherFourthNameNotApplicable = JsonHelpers.GetValue<bool>(entity, "BeneficiaryFourthOtherFourthNameNotApplicable");   string beneficiaryFourthOtherStreetName = JsonHelpers.GetValue<string>(entity, "BeneficiaryFourthOtherStreetName");   string beneficiaryFourthOtherPostCode = JsonHelpers.GetValue<string>(entity, "BeneficiaryFourthOtherPostCode");   string beneficiaryFourthOtherCountry = JsonHelpers.GetValue<string>(entity, "BeneficiaryFourthOtherCountry");   DateTime beneficiaryFourthDOB = JsonHelpers.GetValue<DateTime>(entity, "BeneficiaryFourthDOB");   string beneficiaryFourthOtherBirthPlace = JsonHelpers.GetValue<string>(entity, "BeneficiaryFourthOtherBirthPlace");   string beneficiaryFourthOtherNationality = JsonHelpers.GetValue<string>(entity, "BeneficiaryFourthOtherNationality");   string beneficiaryFourthOtherPolicyholderRelation = JsonHelpers.GetValue<string>(entity, "BeneficiaryFourthOtherPolicyholderRelation");   string beneficiaryFourthOtherBusinessIdentification = JsonHelpers.GetValue<string>(entity, "BeneficiaryFourthOtherBusinessIdentification");
                // The first beneficiary's type is mandatory whatever else the record holds. A
                // null, empty or rejected value adds a failure under BeneficiaryFirstType.
                if (string.IsNullOrEmpty(beneficiaryFirstType) || !ValidatorHelpers.IsTextLengthValid(beneficiaryFirstType))
                {
                    validations.Add(new ValidationFailure("BeneficiaryFirstType", "Validation failed."));
                }

            // The detailed block applies only when the type equals "Other" under C#'s ordinal,
            // case-sensitive string comparison, so "other" or a null type skips every field inside
            // it. With a null type, the only failure for this beneficiary is the one added just
            // above. Any other type value leaves these fields unchecked, even when they hold bad
            // data.
            if (beneficiaryFirstType == "Other")
            {
                // Title is required here and is also the value the "LE" test at the end of this
                // block reads. A missing title therefore both fails here and leaves business
                // identification unchecked.
                if (string.IsNullOrEmpty(beneficiaryFirstOtherTitle) || !ValidatorHelpers.IsTextLengthValid(beneficiaryFirstOtherTitle))
                {
                    validations.Add(new ValidationFailure("BeneficiaryFirstOtherTitle", "Validation failed."));
                }

                // Rank is text, so only presence and IsTextLengthValid apply; nothing in this
                // method parses it or compares it with the other beneficiaries' ranks.
                if (string.IsNullOrEmpty(beneficiaryFirstOtherRank) || !ValidatorHelpers.IsTextLengthValid(beneficiaryFirstOtherRank))
                {
                    validations.Add(new ValidationFailure("BeneficiaryFirstOtherRank", "Validation failed."));
                }

                // Percentage is likewise held as text with no numeric parsing here, and the four
                // beneficiaries' percentages are never added together or compared in this method.
                if (string.IsNullOrEmpty(beneficiaryFirstOtherPercentage) || !ValidatorHelpers.IsTextLengthValid(beneficiaryFirstOtherPercentage))
                {
                    validations.Add(new ValidationFailure("BeneficiaryFirstOtherPercentage", "Validation failed."));
                }

                // Corporate name is required for every "Other" beneficiary, whatever its title.
                if (string.IsNullOrEmpty(beneficiaryFirstOtherCorporateName) || !ValidatorHelpers.IsTextLengthValid(beneficiaryFirstOtherCorporateName))
                {
                    validations.Add(new ValidationFailure("BeneficiaryFirstOtherCorporateName", "Validation failed."));
                }

                // A true not-applicable flag lifts the name requirement. For example, type "Other"
                // with the flag true and an empty first name adds no failure for the name. The
                // same input with the flag false adds BeneficiaryFirstOtherFirstName.
                if (!beneficiaryFirstOtherFirstNameNotApplicable)
                {
                    if (string.IsNullOrEmpty(beneficiaryFirstOtherFirstName) || !ValidatorHelpers.IsTextLengthValid(beneficiaryFirstOtherFirstName))
                    {
                        validations.Add(new ValidationFailure("BeneficiaryFirstOtherFirstName", "Validation failed."));
                    }
                }

                // Street name, post code and country are each checked on their own, so an address
                // missing all three adds three separate failures.
                if (string.IsNullOrEmpty(beneficiaryFirstOtherStreetName) || !ValidatorHelpers.IsTextLengthValid(beneficiaryFirstOtherStreetName))
                {
                    validations.Add(new ValidationFailure("BeneficiaryFirstOtherStreetName", "Validation failed."));
                }

                if (string.IsNullOrEmpty(beneficiaryFirstOtherPostCode) || !ValidatorHelpers.IsTextLengthValid(beneficiaryFirstOtherPostCode))
                {
                    validations.Add(new ValidationFailure("BeneficiaryFirstOtherPostCode", "Validation failed."));
                }

                if (string.IsNullOrEmpty(beneficiaryFirstOtherCountry) || !ValidatorHelpers.IsTextLengthValid(beneficiaryFirstOtherCountry))
                {
                    validations.Add(new ValidationFailure("BeneficiaryFirstOtherCountry", "Validation failed."));
                }

                // A DateTime cannot be empty, so the date of birth skips the string checks and is
                // judged wholly by IsValidDateOfBirth. Although its key lacks "Other", it is
                // checked only inside this "Other" branch.
                if (!ValidatorHelpers.IsValidDateOfBirth(beneficiaryFirstDOB))
                {
                    validations.Add(new ValidationFailure("BeneficiaryFirstDOB", "Validation failed."));
                }

                // Birth place, nationality and policyholder relation follow the same required-text
                // rule as the address fields.
                if (string.IsNullOrEmpty(beneficiaryFirstOtherBirthPlace) || !ValidatorHelpers.IsTextLengthValid(beneficiaryFirstOtherBirthPlace))
                {
                    validations.Add(new ValidationFailure("BeneficiaryFirstOtherBirthPlace", "Validation failed."));
                }

                if (string.IsNullOrEmpty(beneficiaryFirstOtherNationality) || !ValidatorHelpers.IsTextLengthValid(beneficiaryFirstOtherNationality))
                {
                    validations.Add(new ValidationFailure("BeneficiaryFirstOtherNationality", "Validation failed."));
                }

                if (string.IsNullOrEmpty(beneficiaryFirstOtherPolicyholderRelation) || !ValidatorHelpers.IsTextLengthValid(beneficiaryFirstOtherPolicyholderRelation))
                {
                    validations.Add(new ValidationFailure("BeneficiaryFirstOtherPolicyholderRelation", "Validation failed."));
                }

                // Business identification is needed only when the title is exactly "LE"; "le" or
                // any other title leaves it unchecked. For example, type "Other", title "LE" and
                // an empty business identification add
                // BeneficiaryFirstOtherBusinessIdentification. The same record with another title
                // adds nothing for that field.
                if (beneficiaryFirstOtherTitle == "LE")
                {
                    if (string.IsNullOrEmpty(beneficiaryFirstOtherBusinessIdentification) || !ValidatorHelpers.IsTextLengthValid(beneficiaryFirstOtherBusinessIdentification))
                    {
                        validations.Add(new ValidationFailure("BeneficiaryFirstOtherBusinessIdentification", "Validation failed."));
                    }
                }
            }

            // The add-second answer sits outside the first beneficiary's branch, so it is required
            // whatever the first type is. Any non-empty value of valid length passes this check,
            // but only exactly "YES" opens the second beneficiary. "Yes", "yes" or "NO" pass here
            // and skip the rest of the chain.
            if (string.IsNullOrEmpty(addSecondBeneficiary) || !ValidatorHelpers.IsTextLengthValid(addSecondBeneficiary))
            {
                validations.Add(new ValidationFailure("AddSecondBeneficiary", "Validation failed."));
            }

            // Everything after this point, including the add-third and add-fourth answers, is
            // nested inside this block. When the answer is not "YES", none of the later
            // beneficiaries' fields or answers are validated, even if they are present.
            if (addSecondBeneficiary == "YES")
            {
                // Once a second beneficiary is requested, its type becomes mandatory, in the same
                // way as the unconditional check on the first type.
                if (string.IsNullOrEmpty(beneficiarySecondType) || !ValidatorHelpers.IsTextLengthValid(beneficiarySecondType))
                {
                    validations.Add(new ValidationFailure("BeneficiarySecondType", "Validation failed."));
                }

                // The four beneficiary blocks are independent copies of the same rules, each
                // reading and reporting its own keys. A rule change made in one block applies only
                // to that beneficiary.
                if (beneficiarySecondType == "Other")
                {
                    // The title checked here is the second beneficiary's own, and it feeds the
                    // "LE" test at the end of this block.
                    if (string.IsNullOrEmpty(beneficiarySecondOtherTitle) || !ValidatorHelpers.IsTextLengthValid(beneficiarySecondOtherTitle))
                    {
                        validations.Add(new ValidationFailure("BeneficiarySecondOtherTitle", "Validation failed."));
                    }

                    if (string.IsNullOrEmpty(beneficiarySecondOtherRank) || !ValidatorHelpers.IsTextLengthValid(beneficiarySecondOtherRank))
                    {
                        validations.Add(new ValidationFailure("BeneficiarySecondOtherRank", "Validation failed."));
                    }

                    if (string.IsNullOrEmpty(beneficiarySecondOtherPercentage) || !ValidatorHelpers.IsTextLengthValid(beneficiarySecondOtherPercentage))
                    {
                        validations.Add(new ValidationFailure("BeneficiarySecondOtherPercentage", "Validation failed."));
                    }

                    if (string.IsNullOrEmpty(beneficiarySecondOtherCorporateName) || !ValidatorHelpers.IsTextLengthValid(beneficiarySecondOtherCorporateName))
                    {
                        validations.Add(new ValidationFailure("BeneficiarySecondOtherCorporateName", "Validation failed."));
                    }

                    // The name key and its flag carry "Second" where the first beneficiary's carry
                    // "First". A true flag skips the name check in the same way.
                    if (!beneficiarySecondOtherSecondNameNotApplicable)
                    {
                        if (string.IsNullOrEmpty(beneficiarySecondOtherSecondName) || !ValidatorHelpers.IsTextLengthValid(beneficiarySecondOtherSecondName))
                        {
                            validations.Add(new ValidationFailure("BeneficiarySecondOtherSecondName", "Validation failed."));
                        }
                    }

                    // The address fields are required independently, giving one failure per
                    // missing part.
                    if (string.IsNullOrEmpty(beneficiarySecondOtherStreetName) || !ValidatorHelpers.IsTextLengthValid(beneficiarySecondOtherStreetName))
                    {
                        validations.Add(new ValidationFailure("BeneficiarySecondOtherStreetName", "Validation failed."));
                    }

                    if (string.IsNullOrEmpty(beneficiarySecondOtherPostCode) || !ValidatorHelpers.IsTextLengthValid(beneficiarySecondOtherPostCode))
                    {
                        validations.Add(new ValidationFailure("BeneficiarySecondOtherPostCode", "Validation failed."));
                    }

                    if (string.IsNullOrEmpty(beneficiarySecondOtherCountry) || !ValidatorHelpers.IsTextLengthValid(beneficiarySecondOtherCountry))
                    {
                        validations.Add(new ValidationFailure("BeneficiarySecondOtherCountry", "Validation failed."));
                    }

                    // A date rejected by IsValidDateOfBirth adds BeneficiarySecondDOB; the first
                    // beneficiary's date plays no part here.
                    if (!ValidatorHelpers.IsValidDateOfBirth(beneficiarySecondDOB))
                    {
                        validations.Add(new ValidationFailure("BeneficiarySecondDOB", "Validation failed."));
                    }

                    if (string.IsNullOrEmpty(beneficiarySecondOtherBirthPlace) || !ValidatorHelpers.IsTextLengthValid(beneficiarySecondOtherBirthPlace))
                    {
                        validations.Add(new ValidationFailure("BeneficiarySecondOtherBirthPlace", "Validation failed."));
                    }

                    if (string.IsNullOrEmpty(beneficiarySecondOtherNationality) || !ValidatorHelpers.IsTextLengthValid(beneficiarySecondOtherNationality))
                    {
                        validations.Add(new ValidationFailure("BeneficiarySecondOtherNationality", "Validation failed."));
                    }

                    if (string.IsNullOrEmpty(beneficiarySecondOtherPolicyholderRelation) || !ValidatorHelpers.IsTextLengthValid(beneficiarySecondOtherPolicyholderRelation))
                    {
                        validations.Add(new ValidationFailure("BeneficiarySecondOtherPolicyholderRelation", "Validation failed."));
                    }

                    // "LE" again gates business identification, reading the second beneficiary's
                    // title rather than the first's.
                    if (beneficiarySecondOtherTitle == "LE")
                    {
                        if (string.IsNullOrEmpty(beneficiarySecondOtherBusinessIdentification) || !ValidatorHelpers.IsTextLengthValid(beneficiarySecondOtherBusinessIdentification))
                        {
                            validations.Add(new ValidationFailure("BeneficiarySecondOtherBusinessIdentification", "Validation failed."));
                        }
                    }
                }

                // Required only when a second beneficiary exists, because this check lives inside
                // the add-second "YES" block. For example, AddSecondBeneficiary "NO" with
                // AddThirdBeneficiary empty adds no failure for it, while "YES" with it empty adds
                // AddThirdBeneficiary.
                if (string.IsNullOrEmpty(addThirdBeneficiary) || !ValidatorHelpers.IsTextLengthValid(addThirdBeneficiary))
                {
                    validations.Add(new ValidationFailure("AddThirdBeneficiary", "Validation failed."));
                }

                // Third-level gate, reached only when both the second and third answers are
                // exactly "YES".
                if (addThirdBeneficiary == "YES")
                {
                    // The third type becomes mandatory only once this gate opens.
                    if (string.IsNullOrEmpty(beneficiaryThirdType) || !ValidatorHelpers.IsTextLengthValid(beneficiaryThirdType))
                    {
                        validations.Add(new ValidationFailure("BeneficiaryThirdType", "Validation failed."));
                    }

                    // The third beneficiary's "Other" fields follow the same rules as the first
                    // two, keyed with "Third" names.
                    if (beneficiaryThirdType == "Other")
                    {
                        if (string.IsNullOrEmpty(beneficiaryThirdOtherTitle) || !ValidatorHelpers.IsTextLengthValid(beneficiaryThirdOtherTitle))
                        {
                            validations.Add(new ValidationFailure("BeneficiaryThirdOtherTitle", "Validation failed."));
                        }

                        if (string.IsNullOrEmpty(beneficiaryThirdOtherRank) || !ValidatorHelpers.IsTextLengthValid(beneficiaryThirdOtherRank))
                        {
                            validations.Add(new ValidationFailure("BeneficiaryThirdOtherRank", "Validation failed."));
                        }

                        if (string.IsNullOrEmpty(beneficiaryThirdOtherPercentage) || !ValidatorHelpers.IsTextLengthValid(beneficiaryThirdOtherPercentage))
                        {
                            validations.Add(new ValidationFailure("BeneficiaryThirdOtherPercentage", "Validation failed."));
                        }

                        if (string.IsNullOrEmpty(beneficiaryThirdOtherCorporateName) || !ValidatorHelpers.IsTextLengthValid(beneficiaryThirdOtherCorporateName))
                        {
                            validations.Add(new ValidationFailure("BeneficiaryThirdOtherCorporateName", "Validation failed."));
                        }

                        // Here the name key uses "ThirdName", and a true flag exempts it.
                        if (!beneficiaryThirdOtherThirdNameNotApplicable)
                        {
                            if (string.IsNullOrEmpty(beneficiaryThirdOtherThirdName) || !ValidatorHelpers.IsTextLengthValid(beneficiaryThirdOtherThirdName))
                            {
                                validations.Add(new ValidationFailure("BeneficiaryThirdOtherThirdName", "Validation failed."));
                            }
                        }

                        if (string.IsNullOrEmpty(beneficiaryThirdOtherStreetName) || !ValidatorHelpers.IsTextLengthValid(beneficiaryThirdOtherStreetName))
                        {
                            validations.Add(new ValidationFailure("BeneficiaryThirdOtherStreetName", "Validation failed."));
                        }

                        if (string.IsNullOrEmpty(beneficiaryThirdOtherPostCode) || !ValidatorHelpers.IsTextLengthValid(beneficiaryThirdOtherPostCode))
                        {
                            validations.Add(new ValidationFailure("BeneficiaryThirdOtherPostCode", "Validation failed."));
                        }

                        if (string.IsNullOrEmpty(beneficiaryThirdOtherCountry) || !ValidatorHelpers.IsTextLengthValid(beneficiaryThirdOtherCountry))
                        {
                            validations.Add(new ValidationFailure("BeneficiaryThirdOtherCountry", "Validation failed."));
                        }

                        // The third date is judged only by IsValidDateOfBirth, like the others.
                        if (!ValidatorHelpers.IsValidDateOfBirth(beneficiaryThirdDOB))
                        {
                            validations.Add(new ValidationFailure("BeneficiaryThirdDOB", "Validation failed."));
                        }

                        if (string.IsNullOrEmpty(beneficiaryThirdOtherBirthPlace) || !ValidatorHelpers.IsTextLengthValid(beneficiaryThirdOtherBirthPlace))
                        {
                            validations.Add(new ValidationFailure("BeneficiaryThirdOtherBirthPlace", "Validation failed."));
                        }

                        if (string.IsNullOrEmpty(beneficiaryThirdOtherNationality) || !ValidatorHelpers.IsTextLengthValid(beneficiaryThirdOtherNationality))
                        {
                            validations.Add(new ValidationFailure("BeneficiaryThirdOtherNationality", "Validation failed."));
                        }

                        if (string.IsNullOrEmpty(beneficiaryThirdOtherPolicyholderRelation) || !ValidatorHelpers.IsTextLengthValid(beneficiaryThirdOtherPolicyholderRelation))
                        {
                            validations.Add(new ValidationFailure("BeneficiaryThirdOtherPolicyholderRelation", "Validation failed."));
                        }

                        // Business identification for the third beneficiary depends on its own
                        // title being exactly "LE".
                        if (beneficiaryThirdOtherTitle == "LE")
                        {
                            if (string.IsNullOrEmpty(beneficiaryThirdOtherBusinessIdentification) || !ValidatorHelpers.IsTextLengthValid(beneficiaryThirdOtherBusinessIdentification))
                            {
                                validations.Add(new ValidationFailure("BeneficiaryThirdOtherBusinessIdentification", "Validation failed."));
                            }
                        }
                    }

                    // The add-fourth answer is validated only when both earlier answers are "YES".
                    // If either of them is anything else, this value is never checked.
                    if (string.IsNullOrEmpty(addFourthBeneficiary) || !ValidatorHelpers.IsTextLengthValid(addFourthBeneficiary))
                    {
                        validations.Add(new ValidationFailure("AddFourthBeneficiary", "Validation failed."));
                    }

                    // Deepest level: the fourth beneficiary is validated only when the second,
                    // third and fourth answers are all exactly "YES". No further add answer is
                    // read, so the chain ends here.
                    if (addFourthBeneficiary == "YES")
                    {
                        // The fourth type is mandatory once requested.
                        if (string.IsNullOrEmpty(beneficiaryFourthType) || !ValidatorHelpers.IsTextLengthValid(beneficiaryFourthType))
                        {
                            validations.Add(new ValidationFailure("BeneficiaryFourthType", "Validation failed."));
                        }

                        // Repeats the "Other" field list for the fourth beneficiary, with failures
                        // keyed by "Fourth" names.
                        if (beneficiaryFourthType == "Other")
                        {
                            if (string.IsNullOrEmpty(beneficiaryFourthOtherTitle) || !ValidatorHelpers.IsTextLengthValid(beneficiaryFourthOtherTitle))
                            {
                                validations.Add(new ValidationFailure("BeneficiaryFourthOtherTitle", "Validation failed."));
                            }

                            if (string.IsNullOrEmpty(beneficiaryFourthOtherRank) || !ValidatorHelpers.IsTextLengthValid(beneficiaryFourthOtherRank))
                            {
                                validations.Add(new ValidationFailure("BeneficiaryFourthOtherRank", "Validation failed."));
                            }

                            if (string.IsNullOrEmpty(beneficiaryFourthOtherPercentage) || !ValidatorHelpers.IsTextLengthValid(beneficiaryFourthOtherPercentage))
                            {
                                validations.Add(new ValidationFailure("BeneficiaryFourthOtherPercentage", "Validation failed."));
                            }

                            if (string.IsNullOrEmpty(beneficiaryFourthOtherCorporateName) || !ValidatorHelpers.IsTextLengthValid(beneficiaryFourthOtherCorporateName))
                            {
                                validations.Add(new ValidationFailure("BeneficiaryFourthOtherCorporateName", "Validation failed."));
                            }

                            // The name key uses "FourthName", and a true flag exempts it.
                            if (!beneficiaryFourthOtherFourthNameNotApplicable)
                            {
                                if (string.IsNullOrEmpty(beneficiaryFourthOtherFourthName) || !ValidatorHelpers.IsTextLengthValid(beneficiaryFourthOtherFourthName))
                                {
                                    validations.Add(new ValidationFailure("BeneficiaryFourthOtherFourthName", "Validation failed."));
                                }
                            }

                            if (string.IsNullOrEmpty(beneficiaryFourthOtherStreetName) || !ValidatorHelpers.IsTextLengthValid(beneficiaryFourthOtherStreetName))
                            {
                                validations.Add(new ValidationFailure("BeneficiaryFourthOtherStreetName", "Validation failed."));
                            }

                            if (string.IsNullOrEmpty(beneficiaryFourthOtherPostCode) || !ValidatorHelpers.IsTextLengthValid(beneficiaryFourthOtherPostCode))
                            {
                                validations.Add(new ValidationFailure("BeneficiaryFourthOtherPostCode", "Validation failed."));
                            }

                            if (string.IsNullOrEmpty(beneficiaryFourthOtherCountry) || !ValidatorHelpers.IsTextLengthValid(beneficiaryFourthOtherCountry))
                            {
                                validations.Add(new ValidationFailure("BeneficiaryFourthOtherCountry", "Validation failed."));
                            }

                            // The fourth date is checked the same way, and only inside this
                            // branch.
                            if (!ValidatorHelpers.IsValidDateOfBirth(beneficiaryFourthDOB))
                            {
                                validations.Add(new ValidationFailure("BeneficiaryFourthDOB", "Validation failed."));
                            }

                            if (string.IsNullOrEmpty(beneficiaryFourthOtherBirthPlace) || !ValidatorHelpers.IsTextLengthValid(beneficiaryFourthOtherBirthPlace))
                            {
                                validations.Add(new ValidationFailure("BeneficiaryFourthOtherBirthPlace", "Validation failed."));
                            }

                            if (string.IsNullOrEmpty(beneficiaryFourthOtherNationality) || !ValidatorHelpers.IsTextLengthValid(beneficiaryFourthOtherNationality))
                            {
                                validations.Add(new ValidationFailure("BeneficiaryFourthOtherNationality", "Validation failed."));
                            }

                            if (string.IsNullOrEmpty(beneficiaryFourthOtherPolicyholderRelation) || !ValidatorHelpers.IsTextLengthValid(beneficiaryFourthOtherPolicyholderRelation))
                            {
                                validations.Add(new ValidationFailure("BeneficiaryFourthOtherPolicyholderRelation", "Validation failed."));
                            }

                            // The "LE" test reads the fourth beneficiary's title. A missing title
                            // fails above and also leaves this field unchecked.
                            if (beneficiaryFourthOtherTitle == "LE")
                            {
                                if (string.IsNullOrEmpty(beneficiaryFourthOtherBusinessIdentification) || !ValidatorHelpers.IsTextLengthValid(beneficiaryFourthOtherBusinessIdentification))
                                {
                                    validations.Add(new ValidationFailure("BeneficiaryFourthOtherBusinessIdentification", "Validation failed."));
                                }
                            }
                        }
                    }
                }
            }

            // Wraps the collected failures, and with none the result is valid. Example: the first
            // type "Other" with all its fields valid, AddSecondBeneficiary "YES", an empty
            // BeneficiarySecondType and AddThirdBeneficiary "NO" (accepted by the length check).
            // This gives one failure, BeneficiarySecondType, because the second "Other" block is
            // skipped and the third level stays closed.
            return new ValidationResult(validations);
        }
    }
}
