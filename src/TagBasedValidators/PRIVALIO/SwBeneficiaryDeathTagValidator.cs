/*
 * Checks the death-beneficiary fields of an entity and returns one validation result that lists
 * every field that failed. Up to four beneficiaries are checked in a chain. The first
 * beneficiary's type is always checked. Each later beneficiary is only examined when the previous
 * level's "Add...BeneficiaryDeath" flag equals "YES". Inside each level, the detailed fields are
 * required only when that beneficiary's type is exactly "Other". The business identification is
 * required only when the title is exactly "LE". Nothing is shared between calls: all state lives
 * in locals of the single method.
 */
#region

using System;
using System.Collections.Generic;
using FluentValidation.Results;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.TagValidator;
using TagValidators.MigratedFromWorkflow;

#endregion

namespace TagValidators.TagBasedValidators.PRIVALIO
{
    /// <summary>
    /// Holds no fields, so one instance can validate any number of entities. The whole rule set is
    /// in the single overridden method, which the tag-validator base type exposes to its callers.
    /// </summary>
    public class SwBeneficiaryDeathTagValidator : ITagSpecificValidator
    {
        /// <summary>
        /// Collects failures rather than stopping at the first one, so a caller sees every bad
        /// field in one pass. Each failure uses the entity key as its property name and the fixed
        /// message "Validation failed.". A field can only be reported by its own single check, so
        /// no field is reported twice.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            // Failures accumulate here in the order the checks run: first-level fields, then the
            // second, third and fourth levels. The list becomes the error list of the returned
            // result.
            var validationFailures = new List<ValidationFailure>();
            // Every value is read up front, whatever the branches later need. A read for a level
            // that turns out to be skipped is simply never looked at. Values are read by their
            // entity key. The same key strings are reused as failure property names below, so
            // renaming a key means changing both places.
            var BeneficiaryDeathFirstType = entity.GetValue<string>("BeneficiaryDeathFirstType");
            var BeneficiaryDeathFirstOtherTitle = entity.GetValue<string>("BeneficiaryDeathFirstOtherTitle");
            var BeneficiaryDeathFirstOtherRank = entity.GetValue<string>("BeneficiaryDeathFirstOtherRank");
            var BeneficiaryDeathFirstOtherPercentage = entity.GetValue<string>("BeneficiaryDeathFirstOtherPercentage");
            var BeneficiaryDeathFirstOtherCorporateName = entity.GetValue<string>("BeneficiaryDeathFirstOtherCorporateName");
            var BeneficiaryDeathFirstOtherFirstName = entity.GetValue<string>("BeneficiaryDeathFirstOtherFirstName");
            // The four "NotApplicable" flags are read as bool. When one is true, the matching name
            // check for that level is skipped entirely.
            var BeneficiaryDeathFirstOtherFirstNameNotApplicable = entity.GetValue<bool>("BeneficiaryDeathFirstOtherFirstNameNotApplicable");
            var BeneficiaryDeathFirstOtherStreetName = entity.GetValue<string>("BeneficiaryDeathFirstOtherStreetName");
            var BeneficiaryDeathFirstOtherPostCode = entity.GetValue<string>("BeneficiaryDeathFirstOtherPostCode");
            var BeneficiaryDeathFirstOtherCountry = entity.GetValue<string>("BeneficiaryDeathFirstOtherCountry");
            // The dates of birth are read as DateTime, a value type, so they can never be null.
            // They bypass the empty and length checks that the string fields get, and go only
            // through the date-of-birth helper.
            var BeneficiaryDeathFirstDOB = entity.GetValue<DateTime>("BeneficiaryDeathFirstDOB");
            var BeneficiaryDeathFirstOtherBirthPlace = entity.GetValue<string>("BeneficiaryDeathFirstOtherBirthPlace");
            var BeneficiaryDeathFirstOtherNationality = entity.GetValue<string>("BeneficiaryDeathFirstOtherNationality");
            var BeneficiaryDeathFirstOtherPolicyholderRelation = entity.GetValue<string>("BeneficiaryDeathFirstOtherPolicyholderRelation");
            var BeneficiaryDeathFirstOtherBusinessIdentification = entity.GetValue<string>("BeneficiaryDeathFirstOtherBusinessIdentification");
            // Each "Add...BeneficiaryDeath" value is a string flag. Only the exact, case-sensitive
            // value "YES" opens the next level. Any other non-empty value satisfies the required
            // check but keeps the next level closed.
            var AddSecondBeneficiaryDeath = entity.GetValue<string>("AddSecondBeneficiaryDeath");
            var BeneficiaryDeathSecondType = entity.GetValue<string>("BeneficiaryDeathSecondType");
            var BeneficiaryDeathSecondOtherTitle = entity.GetValue<string>("BeneficiaryDeathSecondOtherTitle");
            var BeneficiaryDeathSecondOtherRank = entity.GetValue<string>("BeneficiaryDeathSecondOtherRank");
            var BeneficiaryDeathSecondOtherPercentage = entity.GetValue<string>("BeneficiaryDeathSecondOtherPercentage");
            var BeneficiaryDeathSecondOtherCorporateName = entity.GetValue<string>("BeneficiaryDeathSecondOtherCorporateName");
            var BeneficiaryDeathSecondOtherSecondName = entity.GetValue<string>("BeneficiaryDeathSecondOtherSecondName");
            var BeneficiaryDeathSecondOtherSecondNameNotApplicable = entity.GetValue<bool>("BeneficiaryDeathSecondOtherSecondNameNotApplicable");
            var BeneficiaryDeathSecondOtherStreetName = entity.GetValue<string>("BeneficiaryDeathSecondOtherStreetName");
            var BeneficiaryDeathSecondOtherPostCode = entity.GetValue<string>("BeneficiaryDeathSecondOtherPostCode");
            var BeneficiaryDeathSecondOtherCountry = entity.GetValue<string>("BeneficiaryDeathSecondOtherCountry");
            var BeneficiaryDeathSecondDOB = entity.GetValue<DateTime>("BeneficiaryDeathSecondDOB");
            var BeneficiaryDeathSecondOtherBirthPlace = entity.GetValue<string>("BeneficiaryDeathSecondOtherBirthPlace");
            var BeneficiaryDeathSecondOtherNationality = entity.GetValue<string>("BeneficiaryDeathSecondOtherNationality");
            var BeneficiaryDeathSecondOtherPolicyholderRelation = entity.GetValue<string>("BeneficiaryDeathSecondOtherPolicyholderRelation");
            var BeneficiaryDeathSecondOtherBusinessIdentification = entity.GetValue<string>("BeneficiaryDeathSecondOtherBusinessIdentification");
            var AddThirdBeneficiaryDeath = entity.GetValue<string>("AddThirdBeneficiaryDeath");
            var BeneficiaryDeathThirdType = entity.GetValue<string>("BeneficiaryDeathThirdType");
            var BeneficiaryDeathThirdOtherTitle = entity.GetValue<string>("BeneficiaryDeathThirdOtherTitle");
            var BeneficiaryDeathThirdOtherRank = entity.GetValue<string>("BeneficiaryDeathThirdOtherRank");
            var BeneficiaryDeathThirdOtherPercentage = entity.GetValue<string>("BeneficiaryDeathThirdOtherPercentage");
            var BeneficiaryDeathThirdOtherCorporateName = entity.GetValue<string>("BeneficiaryDeathThirdOtherCorporateName");
            var BeneficiaryDeathThirdOtherThirdName = entity.GetValue<string>("BeneficiaryDeathThirdOtherThirdName");
            var BeneficiaryDeathThirdOtherThirdNameNotApplicable = entity.GetValue<bool>("BeneficiaryDeathThirdOtherThirdNameNotApplicable");
            var BeneficiaryDeathThirdOtherStreetName = entity.GetValue<string>("BeneficiaryDeathThirdOtherStreetName");
            var BeneficiaryDeathThirdOtherPostCode = entity.GetValue<string>("BeneficiaryDeathThirdOtherPostCode");
            var BeneficiaryDeathThirdOtherCountry = entity.GetValue<string>("BeneficiaryDeathThirdOtherCountry");
            var BeneficiaryDeathThirdDOB = entity.GetValue<DateTime>("BeneficiaryDeathThirdDOB");
            var BeneficiaryDeathThirdOtherBirthPlace = entity.GetValue<string>("BeneficiaryDeathThirdOtherBirthPlace");
            var BeneficiaryDeathThirdOtherNationality = entity.GetValue<string>("BeneficiaryDeathThirdOtherNationality");
            var BeneficiaryDeathThirdOtherPolicyholderRelation = entity.GetValue<string>("BeneficiaryDeathThirdOtherPolicyholderRelation");
            var BeneficiaryDeathThirdOtherBusinessIdentification = entity.GetValue<string>("BeneficiaryDeathThirdOtherBusinessIdentification");
            var AddFourthBeneficiaryDeath = entity.GetValue<string>("AddFourthBeneficiaryDeath");
            var BeneficiaryDeathFourthType = entity.GetValue<string>("BeneficiaryDeathFourthType");
            var BeneficiaryDeathFourthOtherTitle = entity.GetValue<string>("BeneficiaryDeathFourthOtherTitle");
            var BeneficiaryDeathFourthOtherRank = entity.GetValue<string>("BeneficiaryDeathFourthOtherRank");
            var BeneficiaryDeathFourthOtherPercentage = entity.GetValue<string>("BeneficiaryDeathFourthOtherPercentage");
            var BeneficiaryDeathFourthOtherCorporateName = entity.GetValue<string>("BeneficiaryDeathFourthOtherCorporateName");
            var BeneficiaryDeathFourthOtherFourthName = entity.GetValue<string>("BeneficiaryDeathFourthOtherFourthName");
            var BeneficiaryDeathFourthOtherFourthNameNotApplicable = entity.GetValue<bool>("BeneficiaryDeathFourthOtherFourthNameNotApplicable");
            var BeneficiaryDeathFourthOtherStreetName = entity.GetValue<string>("BeneficiaryDeathFourthOtherStreetName");
            var BeneficiaryDeathFourthOtherPostCode = entity.GetValue<string>("BeneficiaryDeathFourthOtherPostCode");
            var BeneficiaryDeathFourthOtherCountry = entity.GetValue<string>("BeneficiaryDeathFourthOtherCountry");
            var BeneficiaryDeathFourthDOB = entity.GetValue<DateTime>("BeneficiaryDeathFourthDOB");
            var BeneficiaryDeathFourthOtherBirthPlace = entity.GetValue<string>("BeneficiaryDeathFourthOtherBirthPlace");
            var BeneficiaryDeathFourthOtherNationality = entity.GetValue<string>("BeneficiaryDeathFourthOtherNationality");
            var BeneficiaryDeathFourthOtherPolicyholderRelation = entity.GetValue<string>("BeneficiaryDeathFourthOtherPolicyholderRelation");
            var BeneficiaryDeathFourthOtherBusinessIdentification = entity.GetValue<string>("BeneficiaryDeathFourthOtherBusinessIdentification");
           

            // The first beneficiary's type is required unconditionally. Null or empty fails, and
            // so does any value the helper's length check rejects.
            if (string.IsNullOrEmpty(BeneficiaryDeathFirstType) || !ValidatorHelpers.IsTextLengthValid(BeneficiaryDeathFirstType))
            {
                validationFailures.Add(new ValidationFailure("BeneficiaryDeathFirstType", "Validation failed."));
            }

            // String == is an ordinal, case-sensitive comparison. A type of "other" passes the
            // required check above but does not trigger the detail checks. A null type also
            // compares false, so an empty type yields only the failure already added and no detail
            // failures.
            if (BeneficiaryDeathFirstType == "Other")
            {
                // Inside the "Other" branch, each string field follows the same rule as the type:
                // null, empty or rejected by the length helper adds a failure keyed by that
                // field's name.
                if (string.IsNullOrEmpty(BeneficiaryDeathFirstOtherTitle) || !ValidatorHelpers.IsTextLengthValid(BeneficiaryDeathFirstOtherTitle))
                {
                    validationFailures.Add(new ValidationFailure("BeneficiaryDeathFirstOtherTitle", "Validation failed."));
                }
                if (string.IsNullOrEmpty(BeneficiaryDeathFirstOtherRank) || !ValidatorHelpers.IsTextLengthValid(BeneficiaryDeathFirstOtherRank))
                {
                    validationFailures.Add(new ValidationFailure("BeneficiaryDeathFirstOtherRank", "Validation failed."));
                }
                if (string.IsNullOrEmpty(BeneficiaryDeathFirstOtherPercentage) || !ValidatorHelpers.IsTextLengthValid(BeneficiaryDeathFirstOtherPercentage))
                {
                    validationFailures.Add(new ValidationFailure("BeneficiaryDeathFirstOtherPercentage", "Validation failed."));
                }
                // The corporate name is required for every "Other" beneficiary, whatever the
                // title. The title only decides whether the business identification is also
                // required further down.
                if (string.IsNullOrEmpty(BeneficiaryDeathFirstOtherCorporateName) || !ValidatorHelpers.IsTextLengthValid(BeneficiaryDeathFirstOtherCorporateName))
                {
                    validationFailures.Add(new ValidationFailure("BeneficiaryDeathFirstOtherCorporateName", "Validation failed."));
                }


                // The name is required only when the not-applicable flag is false. With the flag
                // set, even an empty name adds no failure.
                if (!BeneficiaryDeathFirstOtherFirstNameNotApplicable)
                {

                    if (string.IsNullOrEmpty(BeneficiaryDeathFirstOtherFirstName) || !ValidatorHelpers.IsTextLengthValid(BeneficiaryDeathFirstOtherFirstName))
                    {
                        validationFailures.Add(new ValidationFailure("BeneficiaryDeathFirstOtherFirstName", "Validation failed."));
                    }
                }

                if (string.IsNullOrEmpty(BeneficiaryDeathFirstOtherStreetName) || !ValidatorHelpers.IsTextLengthValid(BeneficiaryDeathFirstOtherStreetName))
                {
                    validationFailures.Add(new ValidationFailure("BeneficiaryDeathFirstOtherStreetName", "Validation failed."));
                }
                if (string.IsNullOrEmpty(BeneficiaryDeathFirstOtherPostCode) || !ValidatorHelpers.IsTextLengthValid(BeneficiaryDeathFirstOtherPostCode))
                {
                    validationFailures.Add(new ValidationFailure("BeneficiaryDeathFirstOtherPostCode", "Validation failed."));
                }
                if (string.IsNullOrEmpty(BeneficiaryDeathFirstOtherCountry) || !ValidatorHelpers.IsTextLengthValid(BeneficiaryDeathFirstOtherCountry))
                {
                    validationFailures.Add(new ValidationFailure("BeneficiaryDeathFirstOtherCountry", "Validation failed."));
                }
                // The date of birth is judged only by the helper. Its result decides alone whether
                // a failure for BeneficiaryDeathFirstDOB is added.
                if (!ValidatorHelpers.IsValidDateOfBirth(BeneficiaryDeathFirstDOB))
                {
                    validationFailures.Add(new ValidationFailure("BeneficiaryDeathFirstDOB", "Validation failed."));
                }
                if (string.IsNullOrEmpty(BeneficiaryDeathFirstOtherBirthPlace) || !ValidatorHelpers.IsTextLengthValid(BeneficiaryDeathFirstOtherBirthPlace))
                {
                    validationFailures.Add(new ValidationFailure("BeneficiaryDeathFirstOtherBirthPlace", "Validation failed."));
                }
                if (string.IsNullOrEmpty(BeneficiaryDeathFirstOtherNationality) || !ValidatorHelpers.IsTextLengthValid(BeneficiaryDeathFirstOtherNationality))
                {
                    validationFailures.Add(new ValidationFailure("BeneficiaryDeathFirstOtherNationality", "Validation failed."));
                }
                if (string.IsNullOrEmpty(BeneficiaryDeathFirstOtherPolicyholderRelation) || !ValidatorHelpers.IsTextLengthValid(BeneficiaryDeathFirstOtherPolicyholderRelation))
                {
                    validationFailures.Add(new ValidationFailure("BeneficiaryDeathFirstOtherPolicyholderRelation", "Validation failed."));
                }

                // This check runs after the title's own required check. A null or empty title has
                // already produced a failure there, and it compares unequal to "LE" here, so no
                // business-identification failure is added on top of it. Example: title "LE" with
                // all other first-level fields valid, an empty business identification and
                // AddSecondBeneficiaryDeath "NO" produces exactly one failure, for
                // BeneficiaryDeathFirstOtherBusinessIdentification.
                if (BeneficiaryDeathFirstOtherTitle == "LE")
                {
                    if (string.IsNullOrEmpty(BeneficiaryDeathFirstOtherBusinessIdentification) || !ValidatorHelpers.IsTextLengthValid(BeneficiaryDeathFirstOtherBusinessIdentification))
                    {
                        validationFailures.Add(new ValidationFailure("BeneficiaryDeathFirstOtherBusinessIdentification", "Validation failed."));
                    }
                }
            }

            // The second-beneficiary flag is required even when only one beneficiary is intended,
            // so it must carry some non-empty value such as a "no" answer. If it is empty, a
            // failure for AddSecondBeneficiaryDeath is added and the whole second level is
            // skipped, because null or empty never equals "YES".
            if (string.IsNullOrEmpty(AddSecondBeneficiaryDeath) || !ValidatorHelpers.IsTextLengthValid(AddSecondBeneficiaryDeath))
            {
                validationFailures.Add(new ValidationFailure("AddSecondBeneficiaryDeath", "Validation failed."));
            }


            // Everything from here to the end of this block belongs to the second level. It also
            // encloses the third and fourth levels, so later beneficiaries can only be validated
            // when this flag is exactly "YES".
            if (AddSecondBeneficiaryDeath == "YES")
            {
                // Same rule as the first type, but only reached when a second beneficiary was
                // requested.
                if (string.IsNullOrEmpty(BeneficiaryDeathSecondType) || !ValidatorHelpers.IsTextLengthValid(BeneficiaryDeathSecondType))
                {
                    validationFailures.Add(new ValidationFailure("BeneficiaryDeathSecondType", "Validation failed."));
                }

                // Mirrors the first level's "Other" branch field for field, using the second-level
                // keys. The exact-match rules for "Other" and "LE" apply here in the same way.
                if (BeneficiaryDeathSecondType == "Other")
                {
                    if (string.IsNullOrEmpty(BeneficiaryDeathSecondOtherTitle) || !ValidatorHelpers.IsTextLengthValid(BeneficiaryDeathSecondOtherTitle))
                    {
                        validationFailures.Add(new ValidationFailure("BeneficiaryDeathSecondOtherTitle", "Validation failed."));
                    }
                    if (string.IsNullOrEmpty(BeneficiaryDeathSecondOtherRank) || !ValidatorHelpers.IsTextLengthValid(BeneficiaryDeathSecondOtherRank))
                    {
                        validationFailures.Add(new ValidationFailure("BeneficiaryDeathSecondOtherRank", "Validation failed."));
                    }
                    if (string.IsNullOrEmpty(BeneficiaryDeathSecondOtherPercentage) || !ValidatorHelpers.IsTextLengthValid(BeneficiaryDeathSecondOtherPercentage))
                    {
                        validationFailures.Add(new ValidationFailure("BeneficiaryDeathSecondOtherPercentage", "Validation failed."));
                    }
                    if (string.IsNullOrEmpty(BeneficiaryDeathSecondOtherCorporateName) || !ValidatorHelpers.IsTextLengthValid(BeneficiaryDeathSecondOtherCorporateName))
                    {
                        validationFailures.Add(new ValidationFailure("BeneficiaryDeathSecondOtherCorporateName", "Validation failed."));
                    }


                    // The name key at this level is BeneficiaryDeathSecondOtherSecondName. It is
                    // gated by its own not-applicable flag: when that flag is true, the name may
                    // be left empty.
                    if (!BeneficiaryDeathSecondOtherSecondNameNotApplicable)
                    {

                        if (string.IsNullOrEmpty(BeneficiaryDeathSecondOtherSecondName) || !ValidatorHelpers.IsTextLengthValid(BeneficiaryDeathSecondOtherSecondName))
                        {
                            validationFailures.Add(new ValidationFailure("BeneficiaryDeathSecondOtherSecondName", "Validation failed."));
                        }
                    }

                    if (string.IsNullOrEmpty(BeneficiaryDeathSecondOtherStreetName) || !ValidatorHelpers.IsTextLengthValid(BeneficiaryDeathSecondOtherStreetName))
                    {
                        validationFailures.Add(new ValidationFailure("BeneficiaryDeathSecondOtherStreetName", "Validation failed."));
                    }
                    if (string.IsNullOrEmpty(BeneficiaryDeathSecondOtherPostCode) || !ValidatorHelpers.IsTextLengthValid(BeneficiaryDeathSecondOtherPostCode))
                    {
                        validationFailures.Add(new ValidationFailure("BeneficiaryDeathSecondOtherPostCode", "Validation failed."));
                    }
                    if (string.IsNullOrEmpty(BeneficiaryDeathSecondOtherCountry) || !ValidatorHelpers.IsTextLengthValid(BeneficiaryDeathSecondOtherCountry))
                    {
                        validationFailures.Add(new ValidationFailure("BeneficiaryDeathSecondOtherCountry", "Validation failed."));
                    }
                    // The helper alone decides this result, just as at the first level.
                    if (!ValidatorHelpers.IsValidDateOfBirth(BeneficiaryDeathSecondDOB))
                    {
                        validationFailures.Add(new ValidationFailure("BeneficiaryDeathSecondDOB", "Validation failed."));
                    }
                    if (string.IsNullOrEmpty(BeneficiaryDeathSecondOtherBirthPlace) || !ValidatorHelpers.IsTextLengthValid(BeneficiaryDeathSecondOtherBirthPlace))
                    {
                        validationFailures.Add(new ValidationFailure("BeneficiaryDeathSecondOtherBirthPlace", "Validation failed."));
                    }
                    if (string.IsNullOrEmpty(BeneficiaryDeathSecondOtherNationality) || !ValidatorHelpers.IsTextLengthValid(BeneficiaryDeathSecondOtherNationality))
                    {
                        validationFailures.Add(new ValidationFailure("BeneficiaryDeathSecondOtherNationality", "Validation failed."));
                    }
                    if (string.IsNullOrEmpty(BeneficiaryDeathSecondOtherPolicyholderRelation) || !ValidatorHelpers.IsTextLengthValid(BeneficiaryDeathSecondOtherPolicyholderRelation))
                    {
                        validationFailures.Add(new ValidationFailure("BeneficiaryDeathSecondOtherPolicyholderRelation", "Validation failed."));
                    }

                    // Business identification becomes required only for the exact title "LE" at
                    // this level.
                    if (BeneficiaryDeathSecondOtherTitle == "LE")
                    {
                        if (string.IsNullOrEmpty(BeneficiaryDeathSecondOtherBusinessIdentification) || !ValidatorHelpers.IsTextLengthValid(BeneficiaryDeathSecondOtherBusinessIdentification))
                        {
                            validationFailures.Add(new ValidationFailure("BeneficiaryDeathSecondOtherBusinessIdentification", "Validation failed."));
                        }
                    }

                }

                // The third-level flag is checked only inside the second level. When the second
                // flag is not "YES", an empty third flag produces no failure.
                if (string.IsNullOrEmpty(AddThirdBeneficiaryDeath) || !ValidatorHelpers.IsTextLengthValid(AddThirdBeneficiaryDeath))
                {
                    validationFailures.Add(new ValidationFailure("AddThirdBeneficiaryDeath", "Validation failed."));
                }


                // Opens the third level and the fourth level nested within it. Example: second
                // flag "YES", third flag "YES" and an empty third type gives one failure for
                // BeneficiaryDeathThirdType and skips every third-level detail check. The fourth
                // flag is still checked after that.
                if (AddThirdBeneficiaryDeath == "YES")
                {
                    // Required once the third level is open, by the same empty-or-length rule.
                    if (string.IsNullOrEmpty(BeneficiaryDeathThirdType) || !ValidatorHelpers.IsTextLengthValid(BeneficiaryDeathThirdType))
                    {
                        validationFailures.Add(new ValidationFailure("BeneficiaryDeathThirdType", "Validation failed."));
                    }

                    // Third-level detail checks, identical in shape to the first and second
                    // levels, keyed with "Third".
                    if (BeneficiaryDeathThirdType == "Other")
                    {
                        if (string.IsNullOrEmpty(BeneficiaryDeathThirdOtherTitle) || !ValidatorHelpers.IsTextLengthValid(BeneficiaryDeathThirdOtherTitle))
                        {
                            validationFailures.Add(new ValidationFailure("BeneficiaryDeathThirdOtherTitle", "Validation failed."));
                        }
                        if (string.IsNullOrEmpty(BeneficiaryDeathThirdOtherRank) || !ValidatorHelpers.IsTextLengthValid(BeneficiaryDeathThirdOtherRank))
                        {
                            validationFailures.Add(new ValidationFailure("BeneficiaryDeathThirdOtherRank", "Validation failed."));
                        }
                        if (string.IsNullOrEmpty(BeneficiaryDeathThirdOtherPercentage) || !ValidatorHelpers.IsTextLengthValid(BeneficiaryDeathThirdOtherPercentage))
                        {
                            validationFailures.Add(new ValidationFailure("BeneficiaryDeathThirdOtherPercentage", "Validation failed."));
                        }
                        if (string.IsNullOrEmpty(BeneficiaryDeathThirdOtherCorporateName) || !ValidatorHelpers.IsTextLengthValid(BeneficiaryDeathThirdOtherCorporateName))
                        {
                            validationFailures.Add(new ValidationFailure("BeneficiaryDeathThirdOtherCorporateName", "Validation failed."));
                        }


                        // The name key here is BeneficiaryDeathThirdOtherThirdName. It is skipped
                        // when its not-applicable flag is true.
                        if (!BeneficiaryDeathThirdOtherThirdNameNotApplicable)
                        {

                            if (string.IsNullOrEmpty(BeneficiaryDeathThirdOtherThirdName) || !ValidatorHelpers.IsTextLengthValid(BeneficiaryDeathThirdOtherThirdName))
                            {
                                validationFailures.Add(new ValidationFailure("BeneficiaryDeathThirdOtherThirdName", "Validation failed."));
                            }
                        }

                        if (string.IsNullOrEmpty(BeneficiaryDeathThirdOtherStreetName) || !ValidatorHelpers.IsTextLengthValid(BeneficiaryDeathThirdOtherStreetName))
                        {
                            validationFailures.Add(new ValidationFailure("BeneficiaryDeathThirdOtherStreetName", "Validation failed."));
                        }
                        if (string.IsNullOrEmpty(BeneficiaryDeathThirdOtherPostCode) || !ValidatorHelpers.IsTextLengthValid(BeneficiaryDeathThirdOtherPostCode))
                        {
                            validationFailures.Add(new ValidationFailure("BeneficiaryDeathThirdOtherPostCode", "Validation failed."));
                        }
                        if (string.IsNullOrEmpty(BeneficiaryDeathThirdOtherCountry) || !ValidatorHelpers.IsTextLengthValid(BeneficiaryDeathThirdOtherCountry))
                        {
                            validationFailures.Add(new ValidationFailure("BeneficiaryDeathThirdOtherCountry", "Validation failed."));
                        }
                        // The third date of birth is checked only when the third type is exactly
                        // "Other".
                        if (!ValidatorHelpers.IsValidDateOfBirth(BeneficiaryDeathThirdDOB))
                        {
                            validationFailures.Add(new ValidationFailure("BeneficiaryDeathThirdDOB", "Validation failed."));
                        }
                        if (string.IsNullOrEmpty(BeneficiaryDeathThirdOtherBirthPlace) || !ValidatorHelpers.IsTextLengthValid(BeneficiaryDeathThirdOtherBirthPlace))
                        {
                            validationFailures.Add(new ValidationFailure("BeneficiaryDeathThirdOtherBirthPlace", "Validation failed."));
                        }
                        if (string.IsNullOrEmpty(BeneficiaryDeathThirdOtherNationality) || !ValidatorHelpers.IsTextLengthValid(BeneficiaryDeathThirdOtherNationality))
                        {
                            validationFailures.Add(new ValidationFailure("BeneficiaryDeathThirdOtherNationality", "Validation failed."));
                        }
                        if (string.IsNullOrEmpty(BeneficiaryDeathThirdOtherPolicyholderRelation) || !ValidatorHelpers.IsTextLengthValid(BeneficiaryDeathThirdOtherPolicyholderRelation))
                        {
                            validationFailures.Add(new ValidationFailure("BeneficiaryDeathThirdOtherPolicyholderRelation", "Validation failed."));
                        }

                        // Exact "LE" title at the third level makes the business identification
                        // required.
                        if (BeneficiaryDeathThirdOtherTitle == "LE")
                        {
                            if (string.IsNullOrEmpty(BeneficiaryDeathThirdOtherBusinessIdentification) || !ValidatorHelpers.IsTextLengthValid(BeneficiaryDeathThirdOtherBusinessIdentification))
                            {
                                validationFailures.Add(new ValidationFailure("BeneficiaryDeathThirdOtherBusinessIdentification", "Validation failed."));
                            }
                        }

                    }

                    // Reached only when both the second and third flags are "YES". The fourth flag
                    // is then required even if no fourth beneficiary is wanted.
                    if (string.IsNullOrEmpty(AddFourthBeneficiaryDeath) || !ValidatorHelpers.IsTextLengthValid(AddFourthBeneficiaryDeath))
                    {
                        validationFailures.Add(new ValidationFailure("AddFourthBeneficiaryDeath", "Validation failed."));
                    }


                    // Deepest level. Nothing is checked beyond the fourth beneficiary, so at most
                    // four beneficiaries are ever validated.
                    if (AddFourthBeneficiaryDeath == "YES")
                    {
                        // Required once the fourth level is open.
                        if (string.IsNullOrEmpty(BeneficiaryDeathFourthType) || !ValidatorHelpers.IsTextLengthValid(BeneficiaryDeathFourthType))
                        {
                            validationFailures.Add(new ValidationFailure("BeneficiaryDeathFourthType", "Validation failed."));
                        }

                        // Fourth-level detail checks, same shape as the earlier levels, keyed with
                        // "Fourth".
                        if (BeneficiaryDeathFourthType == "Other")
                        {
                            if (string.IsNullOrEmpty(BeneficiaryDeathFourthOtherTitle) || !ValidatorHelpers.IsTextLengthValid(BeneficiaryDeathFourthOtherTitle))
                            {
                                validationFailures.Add(new ValidationFailure("BeneficiaryDeathFourthOtherTitle", "Validation failed."));
                            }
                            if (string.IsNullOrEmpty(BeneficiaryDeathFourthOtherRank) || !ValidatorHelpers.IsTextLengthValid(BeneficiaryDeathFourthOtherRank))
                            {
                                validationFailures.Add(new ValidationFailure("BeneficiaryDeathFourthOtherRank", "Validation failed."));
                            }
                            if (string.IsNullOrEmpty(BeneficiaryDeathFourthOtherPercentage) || !ValidatorHelpers.IsTextLengthValid(BeneficiaryDeathFourthOtherPercentage))
                            {
                                validationFailures.Add(new ValidationFailure("BeneficiaryDeathFourthOtherPercentage", "Validation failed."));
                            }
                            if (string.IsNullOrEmpty(BeneficiaryDeathFourthOtherCorporateName) || !ValidatorHelpers.IsTextLengthValid(BeneficiaryDeathFourthOtherCorporateName))
                            {
                                validationFailures.Add(new ValidationFailure("BeneficiaryDeathFourthOtherCorporateName", "Validation failed."));
                            }


                            // The name key here is BeneficiaryDeathFourthOtherFourthName. It is
                            // skipped when its not-applicable flag is true.
                            if (!BeneficiaryDeathFourthOtherFourthNameNotApplicable)
                            {

                                if (string.IsNullOrEmpty(BeneficiaryDeathFourthOtherFourthName) || !ValidatorHelpers.IsTextLengthValid(BeneficiaryDeathFourthOtherFourthName))
                                {
                                    validationFailures.Add(new ValidationFailure("BeneficiaryDeathFourthOtherFourthName", "Validation failed."));
                                }
                            }

                            if (string.IsNullOrEmpty(BeneficiaryDeathFourthOtherStreetName) || !ValidatorHelpers.IsTextLengthValid(BeneficiaryDeathFourthOtherStreetName))
                            {
                                validationFailures.Add(new ValidationFailure("BeneficiaryDeathFourthOtherStreetName", "Validation failed."));
                            }
                            if (string.IsNullOrEmpty(BeneficiaryDeathFourthOtherPostCode) || !ValidatorHelpers.IsTextLengthValid(BeneficiaryDeathFourthOtherPostCode))
                            {
                                validationFailures.Add(new ValidationFailure("BeneficiaryDeathFourthOtherPostCode", "Validation failed."));
                            }
                            if (string.IsNullOrEmpty(BeneficiaryDeathFourthOtherCountry) || !ValidatorHelpers.IsTextLengthValid(BeneficiaryDeathFourthOtherCountry))
                            {
                                validationFailures.Add(new ValidationFailure("BeneficiaryDeathFourthOtherCountry", "Validation failed."));
                            }
                            // The fourth date of birth is judged only by the helper, like the
                            // earlier ones.
                            if (!ValidatorHelpers.IsValidDateOfBirth(BeneficiaryDeathFourthDOB))
                            {
                                validationFailures.Add(new ValidationFailure("BeneficiaryDeathFourthDOB", "Validation failed."));
                            }
                            if (string.IsNullOrEmpty(BeneficiaryDeathFourthOtherBirthPlace) || !ValidatorHelpers.IsTextLengthValid(BeneficiaryDeathFourthOtherBirthPlace))
                            {
                                validationFailures.Add(new ValidationFailure("BeneficiaryDeathFourthOtherBirthPlace", "Validation failed."));
                            }
                            if (string.IsNullOrEmpty(BeneficiaryDeathFourthOtherNationality) || !ValidatorHelpers.IsTextLengthValid(BeneficiaryDeathFourthOtherNationality))
                            {
                                validationFailures.Add(new ValidationFailure("BeneficiaryDeathFourthOtherNationality", "Validation failed."));
                            }
                            if (string.IsNullOrEmpty(BeneficiaryDeathFourthOtherPolicyholderRelation) || !ValidatorHelpers.IsTextLengthValid(BeneficiaryDeathFourthOtherPolicyholderRelation))
                            {
                                validationFailures.Add(new ValidationFailure("BeneficiaryDeathFourthOtherPolicyholderRelation", "Validation failed."));
                            }

                            // Exact "LE" title at the fourth level makes the business
                            // identification required.
                            if (BeneficiaryDeathFourthOtherTitle == "LE")
                            {
                                if (string.IsNullOrEmpty(BeneficiaryDeathFourthOtherBusinessIdentification) || !ValidatorHelpers.IsTextLengthValid(BeneficiaryDeathFourthOtherBusinessIdentification))
                                {
                                    validationFailures.Add(new ValidationFailure("BeneficiaryDeathFourthOtherBusinessIdentification", "Validation failed."));
                                }
                            }

                        }
                    }
                }
            }



            // In FluentValidation, a result built from an empty list reports IsValid as true. Any
            // collected failure makes it false, and the failures appear in Errors in the order
            // they were added.
            return new ValidationResult(validationFailures);
        }
    }
}
