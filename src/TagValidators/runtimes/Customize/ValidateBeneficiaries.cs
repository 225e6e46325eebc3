/*
 * Checks up to four irrevocable-beneficiary blocks that are read from an entity's JSON fields, and
 * returns every rule breach as a FluentValidation result. All fields for all four beneficiaries
 * are read first. The checks then run as a nested chain in which each
 * "Add...IrrevocableBeneficiary" answer gates the next block: the second block runs only when the
 * second answer equals "YES", the third only inside that, and the fourth only when the third
 * answer is also "YES". Within a block, field checks run only when option one or two is set. Every
 * breach is collected rather than ending the run, so one call can report many fields at once.
 */
using FluentValidation.Results;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using System;
using System.Collections.Generic;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators
{
    /// <summary>
    /// The validator keeps all of its logic in the IsSatisfiedby override and declares no fields,
    /// so an instance holds no state between calls.
    /// </summary>
    public class SwIrrevocableBeneficiaryTagValidator : ITagSpecificValidator
    {
        /// <summary>
        /// Builds the result from a local list of failures. Each failure carries the entity field
        /// name as its property name and the same generic message, so the field name is the only
        /// thing that tells callers which input failed.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            // Collects failures across all four blocks. Nothing returns early, so the order of
            // entries follows the order of the checks below.
            var validationResult = new List<ValidationFailure>();

            // Values for every block are read up front, even for blocks that the answers later
            // skip. What GetValue yields for an absent field is decided by JsonHelpers, and the
            // checks below treat a null or empty string as missing.
            var isFirstBeneficiaryOptionOne = JsonHelpers.GetValue<bool>(entity, "IrrevocableFirstBeneficiaryOptionOne");
            var isFirstBeneficiaryOptionTwo = JsonHelpers.GetValue<bool>(entity, "IrrevocableFirstBeneficiaryOptionTwo");
            var isFirstBeneficiaryOptionThree = JsonHelpers.GetValue<bool>(entity, "IrrevocableFirstBeneficiaryOptionThree");
            var firstBeneficiaryTitle = JsonHelpers.GetValue<string>(entity, "IrrevocableFirstBeneficiaryTitle");
            var firstBeneficiaryPercent = JsonHelpers.GetValue<string>(entity, "IrrevocableFirstBeneficiaryPercent");
            var firstBeneficiaryCorporateName = JsonHelpers.GetValue<string>(entity, "IrrevocableFirstBeneficiaryCorporateName");
            var firstBeneficiaryName = JsonHelpers.GetValue<string>(entity, "IrrevocableFirstBeneficiaryName");
            // When this flag is true, the first beneficiary's name check is skipped; the other
            // field checks still run.
            var isFirstBeneficiaryNameNotApplicable = JsonHelpers.GetValue<bool>(entity, "IrrevocableFirstBeneficiaryNameNotApplicable");
            // This value is read as a DateTime rather than a string, so its only check is
            // IsValidDateOfBirth and there is no null-or-empty test for it.
            var firstBeneficiaryDOB = JsonHelpers.GetValue<DateTime>(entity, "IrrevocableFirstBeneficiaryDOB");
            var firstBeneficiaryBusinessIdentification = JsonHelpers.GetValue<string>(entity, "IrrevocableFirstBeneficiaryBusinessIdentification");


            // This answer is read as text, not bool. It must pass its own non-empty and length
            // check, and below it is compared against the exact string "YES".
            var isWantToAddSecondBeneficiary = JsonHelpers.GetValue<string>(entity, "AddSecondIrrevocableBeneficiary");


            // The second, third and fourth blocks repeat the first block's field set under the
            // same naming pattern with only the ordinal word changed, so each block's checks
            // mirror those of the first.
            var isSecondBeneficiaryOptionOne = JsonHelpers.GetValue<bool>(entity, "IrrevocableSecondBeneficiaryOptionOne");
            var isSecondBeneficiaryOptionTwo = JsonHelpers.GetValue<bool>(entity, "IrrevocableSecondBeneficiaryOptionTwo");
            var isSecondBeneficiaryOptionThree = JsonHelpers.GetValue<bool>(entity, "IrrevocableSecondBeneficiaryOptionThree");
            var secondBeneficiaryTitle = JsonHelpers.GetValue<string>(entity, "IrrevocableSecondBeneficiaryTitle");
            var secondBeneficiaryPercent = JsonHelpers.GetValue<string>(entity, "IrrevocableSecondBeneficiaryPercent");
            var secondBeneficiaryCorporateName = JsonHelpers.GetValue<string>(entity, "IrrevocableSecondBeneficiaryCorporateName");
            var secondBeneficiaryName = JsonHelpers.GetValue<string>(entity, "IrrevocableSecondBeneficiaryName");
            var isSecondBeneficiaryNameNotApplicable = JsonHelpers.GetValue<bool>(entity, "IrrevocableSecondBeneficiaryNameNotApplicable");
            var secondBeneficiaryDOB = JsonHelpers.GetValue<DateTime>(entity, "IrrevocableSecondBeneficiaryDOB");
            var secondBeneficiaryBusinessIdentification = JsonHelpers.GetValue<string>(entity, "IrrevocableSecondBeneficiaryBusinessIdentification");

            // This answer is read unconditionally but is only checked when the second answer is
            // "YES"; otherwise its value has no effect on the result.
            var isWantToAddThirdBeneficiary = JsonHelpers.GetValue<string>(entity, "AddThirdIrrevocableBeneficiary");


            var isThirdBeneficiaryOptionOne = JsonHelpers.GetValue<bool>(entity, "IrrevocableThirdBeneficiaryOptionOne");
            var isThirdBeneficiaryOptionTwo = JsonHelpers.GetValue<bool>(entity, "IrrevocableThirdBeneficiaryOptionTwo");
            var isThirdBeneficiaryOptionThree = JsonHelpers.GetValue<bool>(entity, "IrrevocableThirdBeneficiaryOptionThree");
            var thirdBeneficiaryTitle = JsonHelpers.GetValue<string>(entity, "IrrevocableThirdBeneficiaryTitle");
            var thirdBeneficiaryPercent = JsonHelpers.GetValue<string>(entity, "IrrevocableThirdBeneficiaryPercent");
            var thirdBeneficiaryCorporateName = JsonHelpers.GetValue<string>(entity, "IrrevocableThirdBeneficiaryCorporateName");
            var thirdBeneficiaryName = JsonHelpers.GetValue<string>(entity, "IrrevocableThirdBeneficiaryName");
            var isThirdBeneficiaryNameNotApplicable = JsonHelpers.GetValue<bool>(entity, "IrrevocableThirdBeneficiaryNameNotApplicable");
            var thirdBeneficiaryDOB = JsonHelpers.GetValue<DateTime>(entity, "IrrevocableThirdBeneficiaryDOB");
            var thirdBeneficiaryBusinessIdentification = JsonHelpers.GetValue<string>(entity, "IrrevocableThirdBeneficiaryBusinessIdentification");



            // This answer matters only inside the enclosing "YES" blocks. When the second or third
            // answer is anything other than "YES", this value is never checked.
            var isWantToAddFourthBeneficiary = JsonHelpers.GetValue<string>(entity, "AddFourthIrrevocableBeneficiary");


            var isFourthBeneficiaryOptionOne = JsonHelpers.GetValue<bool>(entity, "IrrevocableFourthBeneficiaryOptionOne");
            var isFourthBeneficiaryOptionTwo = JsonHelpers.GetValue<bool>(entity, "IrrevocableFourthBeneficiaryOptionTwo");
            var isFourthBeneficiaryOptionThree = JsonHelpers.GetValue<bool>(entity, "IrrevocableFourthBeneficiaryOptionThree");
            var fourthBeneficiaryTitle = JsonHelpers.GetValue<string>(entity, "IrrevocableFourthBeneficiaryTitle");
            var fourthBeneficiaryPercent = JsonHelpers.GetValue<string>(entity, "IrrevocableFourthBeneficiaryPercent");
            var fourthBeneficiaryCorporateName = JsonHelpers.GetValue<string>(entity, "IrrevocableFourthBeneficiaryCorporateName");
            var fourthBeneficiaryName = JsonHelpers.GetValue<string>(entity, "IrrevocableFourthBeneficiaryName");
            var isFourthBeneficiaryNameNotApplicable = JsonHelpers.GetValue<bool>(entity, "IrrevocableFourthBeneficiaryNameNotApplicable");
            var fourthBeneficiaryDOB = JsonHelpers.GetValue<DateTime>(entity, "IrrevocableFourthBeneficiaryDOB");
            var fourthBeneficiaryBusinessIdentification = JsonHelpers.GetValue<string>(entity, "IrrevocableFourthBeneficiaryBusinessIdentification");

            // Field checks for a beneficiary run only when option one or option two is true. With
            // both false, none of this block's fields are checked, whatever they hold.
            if (isFirstBeneficiaryOptionOne || isFirstBeneficiaryOptionTwo)
            {
                // Title, percent and corporate name each need a non-empty value that also passes
                // IsTextLengthValid. The percent is checked as text only, so no numeric range is
                // enforced here.
                if (string.IsNullOrEmpty(firstBeneficiaryTitle) || !ValidatorHelpers.IsTextLengthValid(firstBeneficiaryTitle))
                {
                    validationResult.Add(new ValidationFailure("IrrevocableFirstBeneficiaryTitle", "Validation failed."));
                }

                if (string.IsNullOrEmpty(firstBeneficiaryPercent) || !ValidatorHelpers.IsTextLengthValid(firstBeneficiaryPercent))
                {
                    validationResult.Add(new ValidationFailure("IrrevocableFirstBeneficiaryPercent", "Validation failed."));
                }

                if (string.IsNullOrEmpty(firstBeneficiaryCorporateName) || !ValidatorHelpers.IsTextLengthValid(firstBeneficiaryCorporateName))
                {
                    validationResult.Add(new ValidationFailure("IrrevocableFirstBeneficiaryCorporateName", "Validation failed."));
                }

                // A name is required only when the not-applicable flag is false. For example, with
                // the flag true and the name empty, no failure is added for the name.
                if (!isFirstBeneficiaryNameNotApplicable)
                {
                    if (string.IsNullOrEmpty(firstBeneficiaryName) || !ValidatorHelpers.IsTextLengthValid(firstBeneficiaryName))
                    {
                        validationResult.Add(new ValidationFailure("IrrevocableFirstBeneficiaryName", "Validation failed."));
                    }
                }

                // The date of birth is checked whenever option one or two is set, independent of
                // the title, so a beneficiary titled "LE" still needs a date that passes
                // IsValidDateOfBirth.
                if (!ValidatorHelpers.IsValidDateOfBirth(firstBeneficiaryDOB))
                {
                    validationResult.Add(new ValidationFailure("IrrevocableFirstBeneficiaryDOB", "Validation failed."));
                }

                // Business identification is required only when the title is exactly "LE". The
                // comparison is case-sensitive, so a title of "le" skips this check.
                if (firstBeneficiaryTitle == "LE")
                {
                    if (string.IsNullOrEmpty(firstBeneficiaryBusinessIdentification) || !ValidatorHelpers.IsTextLengthValid(firstBeneficiaryBusinessIdentification))
                    {
                        validationResult.Add(new ValidationFailure("IrrevocableFirstBeneficiaryBusinessIdentification", "Validation failed."));
                    }
                }

            }

            // This answer is checked regardless of the first beneficiary's options, so an entity
            // with an empty AddSecondIrrevocableBeneficiary always yields at least this one
            // failure.
            if (string.IsNullOrEmpty(isWantToAddSecondBeneficiary) || !ValidatorHelpers.IsTextLengthValid(isWantToAddSecondBeneficiary))
            {
                validationResult.Add(new ValidationFailure("AddSecondIrrevocableBeneficiary", "Validation failed."));
            }

            // Only the exact string "YES" opens the second block. An answer such as "NO" or "yes"
            // passes the check above but leaves the second, third and fourth beneficiaries
            // unchecked.
            if (isWantToAddSecondBeneficiary == "YES")
            {
                // The second beneficiary's fields follow the same option gate, name flag and "LE"
                // rule as the first. The checks for the third answer below run whether or not this
                // gate opens.
                if (isSecondBeneficiaryOptionOne || isSecondBeneficiaryOptionTwo)
                {
                    if (string.IsNullOrEmpty(secondBeneficiaryTitle) || !ValidatorHelpers.IsTextLengthValid(secondBeneficiaryTitle))
                    {
                        validationResult.Add(new ValidationFailure("IrrevocableSecondBeneficiaryTitle", "Validation failed."));
                    }

                    if (string.IsNullOrEmpty(secondBeneficiaryPercent) || !ValidatorHelpers.IsTextLengthValid(secondBeneficiaryPercent))
                    {
                        validationResult.Add(new ValidationFailure("IrrevocableSecondBeneficiaryPercent", "Validation failed."));
                    }

                    if (string.IsNullOrEmpty(secondBeneficiaryCorporateName) || !ValidatorHelpers.IsTextLengthValid(secondBeneficiaryCorporateName))
                    {
                        validationResult.Add(new ValidationFailure("IrrevocableSecondBeneficiaryCorporateName", "Validation failed."));
                    }

                    if (!isSecondBeneficiaryNameNotApplicable)
                    {
                        if (string.IsNullOrEmpty(secondBeneficiaryName) || !ValidatorHelpers.IsTextLengthValid(secondBeneficiaryName))
                        {
                            validationResult.Add(new ValidationFailure("IrrevocableSecondBeneficiaryName", "Validation failed."));
                        }
                    }

                    if (!ValidatorHelpers.IsValidDateOfBirth(secondBeneficiaryDOB))
                    {
                        validationResult.Add(new ValidationFailure("IrrevocableSecondBeneficiaryDOB", "Validation failed."));
                    }

                    if (secondBeneficiaryTitle == "LE")
                    {
                        if (string.IsNullOrEmpty(secondBeneficiaryBusinessIdentification) || !ValidatorHelpers.IsTextLengthValid(secondBeneficiaryBusinessIdentification))
                        {
                            validationResult.Add(new ValidationFailure("IrrevocableSecondBeneficiaryBusinessIdentification", "Validation failed."));
                        }
                    }
                }


                // The third answer is required only once the second answer is "YES". For example,
                // with the second answer "YES", both second options false and the third answer
                // empty, a failure is added for AddThirdIrrevocableBeneficiary and none of the
                // second beneficiary's fields are checked.
                if (string.IsNullOrEmpty(isWantToAddThirdBeneficiary) || !ValidatorHelpers.IsTextLengthValid(isWantToAddThirdBeneficiary))
                {
                    validationResult.Add(new ValidationFailure("AddThirdIrrevocableBeneficiary", "Validation failed."));
                }

                // This block is nested inside the second block, so a third beneficiary is
                // validated only when both the second and third answers are "YES".
                if(isWantToAddThirdBeneficiary == "YES")
                {
                    if (isThirdBeneficiaryOptionOne || isThirdBeneficiaryOptionTwo)
                    {
                        if (string.IsNullOrEmpty(thirdBeneficiaryTitle) || !ValidatorHelpers.IsTextLengthValid(thirdBeneficiaryTitle))
                        {
                            validationResult.Add(new ValidationFailure("IrrevocableThirdBeneficiaryTitle", "Validation failed."));
                        }

                        if (string.IsNullOrEmpty(thirdBeneficiaryPercent) || !ValidatorHelpers.IsTextLengthValid(thirdBeneficiaryPercent))
                        {
                            validationResult.Add(new ValidationFailure("IrrevocableThirdBeneficiaryPercent", "Validation failed."));
                        }

                        if (string.IsNullOrEmpty(thirdBeneficiaryCorporateName) || !ValidatorHelpers.IsTextLengthValid(thirdBeneficiaryCorporateName))
                        {
                            validationResult.Add(new ValidationFailure("IrrevocableThirdBeneficiaryCorporateName", "Validation failed."));
                        }

                        if (!isThirdBeneficiaryNameNotApplicable)
                        {
                            if (string.IsNullOrEmpty(thirdBeneficiaryName) || !ValidatorHelpers.IsTextLengthValid(thirdBeneficiaryName))
                            {
                                validationResult.Add(new ValidationFailure("IrrevocableThirdBeneficiaryName", "Validation failed."));
                            }
                        }

                        if (!ValidatorHelpers.IsValidDateOfBirth(thirdBeneficiaryDOB))
                        {
                            validationResult.Add(new ValidationFailure("IrrevocableThirdBeneficiaryDOB", "Validation failed."));
                        }

                        if (thirdBeneficiaryTitle == "LE")
                        {
                            if (string.IsNullOrEmpty(thirdBeneficiaryBusinessIdentification) || !ValidatorHelpers.IsTextLengthValid(thirdBeneficiaryBusinessIdentification))
                            {
                                validationResult.Add(new ValidationFailure("IrrevocableThirdBeneficiaryBusinessIdentification", "Validation failed."));
                            }
                        }
                    }

                    // The fourth answer is required only when the second and third answers are
                    // both "YES". An empty value here gives a failure even if the third
                    // beneficiary's options are both false.
                    if (string.IsNullOrEmpty(isWantToAddFourthBeneficiary) || !ValidatorHelpers.IsTextLengthValid(isWantToAddFourthBeneficiary))
                    {
                        validationResult.Add(new ValidationFailure("AddFourthIrrevocableBeneficiary", "Validation failed."));
                    }

                    // This is the deepest level of the chain: the fourth beneficiary's fields are
                    // checked only when all three add answers are "YES" and its option one or two
                    // is set.
                    if (isWantToAddFourthBeneficiary == "YES")
                    {
                        if (isFourthBeneficiaryOptionOne || isFourthBeneficiaryOptionTwo)
                        {
                            if (string.IsNullOrEmpty(fourthBeneficiaryTitle) || !ValidatorHelpers.IsTextLengthValid(fourthBeneficiaryTitle))
                            {
                                validationResult.Add(new ValidationFailure("IrrevocableFourthBeneficiaryTitle", "Validation failed."));
                            }

                            if (string.IsNullOrEmpty(fourthBeneficiaryPercent) || !ValidatorHelpers.IsTextLengthValid(fourthBeneficiaryPercent))
                            {
                                validationResult.Add(new ValidationFailure("IrrevocableFourthBeneficiaryPercent", "Validation failed."));
                            }

                            if (string.IsNullOrEmpty(fourthBeneficiaryCorporateName) || !ValidatorHelpers.IsTextLengthValid(fourthBeneficiaryCorporateName))
                            {
                                validationResult.Add(new ValidationFailure("IrrevocableFourthBeneficiaryCorporateName", "Validation failed."));
                            }

                            if (!isFourthBeneficiaryNameNotApplicable)
                            {
                                if (string.IsNullOrEmpty(fourthBeneficiaryName) || !ValidatorHelpers.IsTextLengthValid(fourthBeneficiaryName))
                                {
                                    validationResult.Add(new ValidationFailure("IrrevocableFourthBeneficiaryName", "Validation failed."));
                                }
                            }

                            if (!ValidatorHelpers.IsValidDateOfBirth(fourthBeneficiaryDOB))
                            {
                                validationResult.Add(new ValidationFailure("IrrevocableFourthBeneficiaryDOB", "Validation failed."));
                            }

                            // As in the earlier blocks, business identification is demanded only
                            // for the exact title "LE"; any other title leaves that field
                            // unchecked.
                            if (fourthBeneficiaryTitle == "LE")
                            {
                                if (string.IsNullOrEmpty(fourthBeneficiaryBusinessIdentification) || !ValidatorHelpers.IsTextLengthValid(fourthBeneficiaryBusinessIdentification))
                                {
                                    validationResult.Add(new ValidationFailure("IrrevocableFourthBeneficiaryBusinessIdentification", "Validation failed."));
                                }
                            }
                        }
                    }

                }



            }


            // Wraps the collected list. An empty list gives a result with no errors, which
            // FluentValidation reports as valid.
            return new ValidationResult(validationResult);
        }
    }
}
