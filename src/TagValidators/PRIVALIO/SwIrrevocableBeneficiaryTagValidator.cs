/*
 * Validates up to four irrevocable-beneficiary entries read from the entity and collects every
 * failure into one result rather than stopping at the first. All values are read up front, and the
 * checks then form a chain: each later beneficiary is examined only when the previous add flag
 * equals "YES", and each beneficiary's details are required only when its OptionOne or OptionTwo
 * flag is set. Text fields must be non-empty and pass ValidatorHelpers.IsTextLengthValid. Every
 * failure carries the message "Validation failed." under the field's name, so callers can tell
 * failures apart only by property name.
 */
using FluentValidation;
using Selise.Ecap.Entity;
using Selise.Ecap.Infrastructure;
using Selise.Ecap.TagValidator;
using TagValidators.MigratedFromWorkflow;
namespace TagValidators.TagBasedValidators.PRIVALIO
{
    public class SwIrrevocableBeneficiaryTagValidator : Selise.Ecap.TagValidator.ITagSpecificValidator
    {
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Selise.Ecap.Entity.EntityBase entity)
        {
            // Failures from all four beneficiaries accumulate here and are returned together at
            // the end; an entity that trips no check yields an empty list, which FluentValidation
            // reports as valid.
            System.Collections.Generic.List<FluentValidation.Results.ValidationFailure> errors = new System.Collections.Generic.List<FluentValidation.Results.ValidationFailure>();
            // Every value for all four beneficiaries is fetched before any check runs, so lookups
            // happen even for beneficiaries that the nested conditions later skip.
            var IrrevocableFirstBeneficiaryOptionOne = JsonHelpers.GetValue<bool>(entity, "IrrevocableFirstBeneficiaryOptionOne");
            var IrrevocableFirstBeneficiaryOptionTwo = JsonHelpers.GetValue<bool>(entity, "IrrevocableFirstBeneficiaryOptionTwo");
            var IrrevocableFirstBeneficiaryOptionThree = JsonHelpers.GetValue<bool>(entity, "IrrevocableFirstBeneficiaryOptionThree");
            var IrrevocableFirstBeneficiaryTitle = JsonHelpers.GetValue<string>(entity, "IrrevocableFirstBeneficiaryTitle");
            // The percentage is fetched as a string and below gets only the presence and length
            // test shared with the text fields; nothing here parses it as a number.
            var IrrevocableFirstBeneficiaryPercent = JsonHelpers.GetValue<string>(entity, "IrrevocableFirstBeneficiaryPercent");
            var IrrevocableFirstBeneficiaryCorporateName = JsonHelpers.GetValue<string>(entity, "IrrevocableFirstBeneficiaryCorporateName");
            var IrrevocableFirstBeneficiaryName = JsonHelpers.GetValue<string>(entity, "IrrevocableFirstBeneficiaryName");
            // When this flag is true, the first beneficiary's name check is skipped, but its date
            // of birth is still validated.
            var IrrevocableFirstBeneficiaryNameNotApplicable = JsonHelpers.GetValue<bool>(entity, "IrrevocableFirstBeneficiaryNameNotApplicable");
            // Dates of birth are fetched as System.DateTime and judged only by
            // ValidatorHelpers.IsValidDateOfBirth; there is no separate presence test for them.
            var IrrevocableFirstBeneficiaryDOB = JsonHelpers.GetValue<System.DateTime>(entity, "IrrevocableFirstBeneficiaryDOB");
            var IrrevocableFirstBeneficiaryBusinessIdentification = JsonHelpers.GetValue<string>(entity, "IrrevocableFirstBeneficiaryBusinessIdentification");
            // The add flags are strings, not booleans: each must itself be non-empty and
            // length-valid, and only the exact value "YES" opens the next beneficiary's checks.
            var AddSecondIrrevocableBeneficiary = JsonHelpers.GetValue<string>(entity, "AddSecondIrrevocableBeneficiary");
            var IrrevocableSecondBeneficiaryOptionOne = JsonHelpers.GetValue<bool>(entity, "IrrevocableSecondBeneficiaryOptionOne");
            var IrrevocableSecondBeneficiaryOptionTwo = JsonHelpers.GetValue<bool>(entity, "IrrevocableSecondBeneficiaryOptionTwo");
            var IrrevocableSecondBeneficiaryOptionThree = JsonHelpers.GetValue<bool>(entity, "IrrevocableSecondBeneficiaryOptionThree");
            var IrrevocableSecondBeneficiaryTitle = JsonHelpers.GetValue<string>(entity, "IrrevocableSecondBeneficiaryTitle");
            var IrrevocableSecondBeneficiaryPercent = JsonHelpers.GetValue<string>(entity, "IrrevocableSecondBeneficiaryPercent");
            var IrrevocableSecondBeneficiaryCorporateName = JsonHelpers.GetValue<string>(entity, "IrrevocableSecondBeneficiaryCorporateName");
            var IrrevocableSecondBeneficiaryName = JsonHelpers.GetValue<string>(entity, "IrrevocableSecondBeneficiaryName");
            var IrrevocableSecondBeneficiaryNameNotApplicable = JsonHelpers.GetValue<bool>(entity, "IrrevocableSecondBeneficiaryNameNotApplicable");
            var IrrevocableSecondBeneficiaryDOB = JsonHelpers.GetValue<System.DateTime>(entity, "IrrevocableSecondBeneficiaryDOB");
            var IrrevocableSecondBeneficiaryBusinessIdentification = JsonHelpers.GetValue<string>(entity, "IrrevocableSecondBeneficiaryBusinessIdentification");
            var AddThirdIrrevocableBeneficiary = JsonHelpers.GetValue<string>(entity, "AddThirdIrrevocableBeneficiary");
            var IrrevocableThirdBeneficiaryOptionOne = JsonHelpers.GetValue<bool>(entity, "IrrevocableThirdBeneficiaryOptionOne");
            var IrrevocableThirdBeneficiaryOptionTwo = JsonHelpers.GetValue<bool>(entity, "IrrevocableThirdBeneficiaryOptionTwo");
            var IrrevocableThirdBeneficiaryOptionThree = JsonHelpers.GetValue<bool>(entity, "IrrevocableThirdBeneficiaryOptionThree");
            var IrrevocableThirdBeneficiaryTitle = JsonHelpers.GetValue<string>(entity, "IrrevocableThirdBeneficiaryTitle");
            var IrrevocableThirdBeneficiaryPercent = JsonHelpers.GetValue<string>(entity, "IrrevocableThirdBeneficiaryPercent");
            var IrrevocableThirdBeneficiaryCorporateName = JsonHelpers.GetValue<string>(entity, "IrrevocableThirdBeneficiaryCorporateName");
            var IrrevocableThirdBeneficiaryName = JsonHelpers.GetValue<string>(entity, "IrrevocableThirdBeneficiaryName");
            var IrrevocableThirdBeneficiaryNameNotApplicable = JsonHelpers.GetValue<bool>(entity, "IrrevocableThirdBeneficiaryNameNotApplicable");
            var IrrevocableThirdBeneficiaryDOB = JsonHelpers.GetValue<System.DateTime>(entity, "IrrevocableThirdBeneficiaryDOB");
            var IrrevocableThirdBeneficiaryBusinessIdentification = JsonHelpers.GetValue<string>(entity, "IrrevocableThirdBeneficiaryBusinessIdentification");
            var AddFourthIrrevocableBeneficiary = JsonHelpers.GetValue<string>(entity, "AddFourthIrrevocableBeneficiary");
            var IrrevocableFourthBeneficiaryOptionOne = JsonHelpers.GetValue<bool>(entity, "IrrevocableFourthBeneficiaryOptionOne");
            var IrrevocableFourthBeneficiaryOptionTwo = JsonHelpers.GetValue<bool>(entity, "IrrevocableFourthBeneficiaryOptionTwo");
            var IrrevocableFourthBeneficiaryOptionThree = JsonHelpers.GetValue<bool>(entity, "IrrevocableFourthBeneficiaryOptionThree");
            var IrrevocableFourthBeneficiaryTitle = JsonHelpers.GetValue<string>(entity, "IrrevocableFourthBeneficiaryTitle");
            var IrrevocableFourthBeneficiaryPercent = JsonHelpers.GetValue<string>(entity, "IrrevocableFourthBeneficiaryPercent");
            var IrrevocableFourthBeneficiaryCorporateName = JsonHelpers.GetValue<string>(entity, "IrrevocableFourthBeneficiaryCorporateName");
            var IrrevocableFourthBeneficiaryName = JsonHelpers.GetValue<string>(entity, "IrrevocableFourthBeneficiaryName");
            var IrrevocableFourthBeneficiaryNameNotApplicable = JsonHelpers.GetValue<bool>(entity, "IrrevocableFourthBeneficiaryNameNotApplicable");
            var IrrevocableFourthBeneficiaryDOB = JsonHelpers.GetValue<System.DateTime>(entity, "IrrevocableFourthBeneficiaryDOB");
            var IrrevocableFourthBeneficiaryBusinessIdentification = JsonHelpers.GetValue<string>(entity, "IrrevocableFourthBeneficiaryBusinessIdentification");
            // This block covers the first beneficiary and is entered only when OptionOne or
            // OptionTwo is true; if both are false, none of the first beneficiary's fields are
            // checked. Title, percent and corporate name are each required independently, so an
            // entry with OptionOne set and those three strings empty yields at least three
            // failures.
            if(IrrevocableFirstBeneficiaryOptionOne || IrrevocableFirstBeneficiaryOptionTwo){if(string.IsNullOrEmpty(IrrevocableFirstBeneficiaryTitle) || !ValidatorHelpers.IsTextLengthValid((IrrevocableFirstBeneficiaryTitle))){errors.Add(new FluentValidation.Results.ValidationFailure("IrrevocableFirstBeneficiaryTitle", "Validation failed.")); }
            if(string.IsNullOrEmpty(IrrevocableFirstBeneficiaryPercent) || !ValidatorHelpers.IsTextLengthValid((IrrevocableFirstBeneficiaryPercent))){errors.Add(new FluentValidation.Results.ValidationFailure("IrrevocableFirstBeneficiaryPercent", "Validation failed.")); }
            if(string.IsNullOrEmpty(IrrevocableFirstBeneficiaryCorporateName) || !ValidatorHelpers.IsTextLengthValid((IrrevocableFirstBeneficiaryCorporateName))){errors.Add(new FluentValidation.Results.ValidationFailure("IrrevocableFirstBeneficiaryCorporateName", "Validation failed.")); }
            // The name is required only when NameNotApplicable is false. The closing brace of this
            // inner block shares the next line with the date-of-birth check, so that check runs
            // for every beneficiary whose options block is entered.
            if(!IrrevocableFirstBeneficiaryNameNotApplicable){if(string.IsNullOrEmpty(IrrevocableFirstBeneficiaryName) || !ValidatorHelpers.IsTextLengthValid((IrrevocableFirstBeneficiaryName))){errors.Add(new FluentValidation.Results.ValidationFailure("IrrevocableFirstBeneficiaryName", "Validation failed.")); }
            }if(!ValidatorHelpers.IsValidDateOfBirth(IrrevocableFirstBeneficiaryDOB)){errors.Add(new FluentValidation.Results.ValidationFailure("IrrevocableFirstBeneficiaryDOB", "Validation failed.")); }
            if(IrrevocableFirstBeneficiaryTitle == "LE") {if(string.IsNullOrEmpty(IrrevocableFirstBeneficiaryBusinessIdentification) || !ValidatorHelpers.IsTextLengthValid((IrrevocableFirstBeneficiaryBusinessIdentification))){errors.Add(new FluentValidation.Results.ValidationFailure("IrrevocableFirstBeneficiaryBusinessIdentification", "Validation failed.")); }
            }
            }
            // This check sits outside the first beneficiary's options block, so
            // AddSecondIrrevocableBeneficiary is always required, even when the first
            // beneficiary's details were skipped.
            if(string.IsNullOrEmpty(AddSecondIrrevocableBeneficiary) || !ValidatorHelpers.IsTextLengthValid((AddSecondIrrevocableBeneficiary))){errors.Add(new FluentValidation.Results.ValidationFailure("AddSecondIrrevocableBeneficiary", "Validation failed.")); }
            // The comparison with "YES" is ordinal and case-sensitive, so "yes" or "Yes" passes
            // the presence test above yet skips everything for the second beneficiary. The block
            // opened here for the add flag is not closed after the second beneficiary's checks; it
            // encloses the third and fourth beneficiaries' checks as well, down to the closing
            // braces before the return.
            if(AddSecondIrrevocableBeneficiary == "YES"){if ( IrrevocableSecondBeneficiaryOptionOne || IrrevocableSecondBeneficiaryOptionTwo) {if(string.IsNullOrEmpty(IrrevocableSecondBeneficiaryTitle) || !ValidatorHelpers.IsTextLengthValid((IrrevocableSecondBeneficiaryTitle))){errors.Add(new FluentValidation.Results.ValidationFailure("IrrevocableSecondBeneficiaryTitle", "Validation failed.")); }
            if(string.IsNullOrEmpty(IrrevocableSecondBeneficiaryPercent) || !ValidatorHelpers.IsTextLengthValid((IrrevocableSecondBeneficiaryPercent))){errors.Add(new FluentValidation.Results.ValidationFailure("IrrevocableSecondBeneficiaryPercent", "Validation failed.")); }
            if(string.IsNullOrEmpty(IrrevocableSecondBeneficiaryCorporateName) || !ValidatorHelpers.IsTextLengthValid((IrrevocableSecondBeneficiaryCorporateName))){errors.Add(new FluentValidation.Results.ValidationFailure("IrrevocableSecondBeneficiaryCorporateName", "Validation failed.")); }
            if(!IrrevocableSecondBeneficiaryNameNotApplicable){if(string.IsNullOrEmpty(IrrevocableSecondBeneficiaryName) || !ValidatorHelpers.IsTextLengthValid((IrrevocableSecondBeneficiaryName))){errors.Add(new FluentValidation.Results.ValidationFailure("IrrevocableSecondBeneficiaryName", "Validation failed.")); }
            }if(!ValidatorHelpers.IsValidDateOfBirth(IrrevocableSecondBeneficiaryDOB)){errors.Add(new FluentValidation.Results.ValidationFailure("IrrevocableSecondBeneficiaryDOB", "Validation failed.")); }
            // The business identification is demanded only when the title equals exactly "LE". A
            // null or empty title fails the title check above and then skips this one, so a
            // missing title never also produces a business-identification failure.
            if(IrrevocableSecondBeneficiaryTitle == "LE") {if(string.IsNullOrEmpty(IrrevocableSecondBeneficiaryBusinessIdentification) || !ValidatorHelpers.IsTextLengthValid((IrrevocableSecondBeneficiaryBusinessIdentification))){errors.Add(new FluentValidation.Results.ValidationFailure("IrrevocableSecondBeneficiaryBusinessIdentification", "Validation failed.")); }
            }
            }
            // Because this check is inside the second beneficiary's add block, it applies only
            // when AddSecondIrrevocableBeneficiary is "YES". Example: AddSecond = "NO" passes its
            // own presence check, and AddThird and AddFourth are then never inspected, even if
            // empty. AddSecond = "YES" with AddThird empty adds a failure for
            // AddThirdIrrevocableBeneficiary, and the chain stops there.
            if(string.IsNullOrEmpty(AddThirdIrrevocableBeneficiary) || !ValidatorHelpers.IsTextLengthValid((AddThirdIrrevocableBeneficiary))){errors.Add(new FluentValidation.Results.ValidationFailure("AddThirdIrrevocableBeneficiary", "Validation failed.")); }
            // The third beneficiary follows the same pattern as the second: its details are
            // checked only when its own options flag is set, whatever the other beneficiaries'
            // options are.
            if(AddThirdIrrevocableBeneficiary == "YES"){if ( IrrevocableThirdBeneficiaryOptionOne || IrrevocableThirdBeneficiaryOptionTwo) {if(string.IsNullOrEmpty(IrrevocableThirdBeneficiaryTitle) || !ValidatorHelpers.IsTextLengthValid((IrrevocableThirdBeneficiaryTitle))){errors.Add(new FluentValidation.Results.ValidationFailure("IrrevocableThirdBeneficiaryTitle", "Validation failed.")); }
            if(string.IsNullOrEmpty(IrrevocableThirdBeneficiaryPercent) || !ValidatorHelpers.IsTextLengthValid((IrrevocableThirdBeneficiaryPercent))){errors.Add(new FluentValidation.Results.ValidationFailure("IrrevocableThirdBeneficiaryPercent", "Validation failed.")); }
            if(string.IsNullOrEmpty(IrrevocableThirdBeneficiaryCorporateName) || !ValidatorHelpers.IsTextLengthValid((IrrevocableThirdBeneficiaryCorporateName))){errors.Add(new FluentValidation.Results.ValidationFailure("IrrevocableThirdBeneficiaryCorporateName", "Validation failed.")); }
            if(!IrrevocableThirdBeneficiaryNameNotApplicable){if(string.IsNullOrEmpty(IrrevocableThirdBeneficiaryName) || !ValidatorHelpers.IsTextLengthValid((IrrevocableThirdBeneficiaryName))){errors.Add(new FluentValidation.Results.ValidationFailure("IrrevocableThirdBeneficiaryName", "Validation failed.")); }
            }if(!ValidatorHelpers.IsValidDateOfBirth(IrrevocableThirdBeneficiaryDOB)){errors.Add(new FluentValidation.Results.ValidationFailure("IrrevocableThirdBeneficiaryDOB", "Validation failed.")); }
            if(IrrevocableThirdBeneficiaryTitle == "LE") {if(string.IsNullOrEmpty(IrrevocableThirdBeneficiaryBusinessIdentification) || !ValidatorHelpers.IsTextLengthValid((IrrevocableThirdBeneficiaryBusinessIdentification))){errors.Add(new FluentValidation.Results.ValidationFailure("IrrevocableThirdBeneficiaryBusinessIdentification", "Validation failed.")); }
            }
            }
            // Reached only when both AddSecond and AddThird equal "YES", so the fourth add flag is
            // required only for entities that already declared a third beneficiary.
            if(string.IsNullOrEmpty(AddFourthIrrevocableBeneficiary) || !ValidatorHelpers.IsTextLengthValid((AddFourthIrrevocableBeneficiary))){errors.Add(new FluentValidation.Results.ValidationFailure("AddFourthIrrevocableBeneficiary", "Validation failed.")); }
            // The fourth beneficiary's details sit at the deepest level of the chain: they need
            // the second, third and fourth add flags all to be "YES" and the fourth OptionOne or
            // OptionTwo to be true.
            if(AddFourthIrrevocableBeneficiary == "YES"){if ( IrrevocableFourthBeneficiaryOptionOne || IrrevocableFourthBeneficiaryOptionTwo) {if(string.IsNullOrEmpty(IrrevocableFourthBeneficiaryTitle) || !ValidatorHelpers.IsTextLengthValid((IrrevocableFourthBeneficiaryTitle))){errors.Add(new FluentValidation.Results.ValidationFailure("IrrevocableFourthBeneficiaryTitle", "Validation failed.")); }
            if(string.IsNullOrEmpty(IrrevocableFourthBeneficiaryPercent) || !ValidatorHelpers.IsTextLengthValid((IrrevocableFourthBeneficiaryPercent))){errors.Add(new FluentValidation.Results.ValidationFailure("IrrevocableFourthBeneficiaryPercent", "Validation failed.")); }
            if(string.IsNullOrEmpty(IrrevocableFourthBeneficiaryCorporateName) || !ValidatorHelpers.IsTextLengthValid((IrrevocableFourthBeneficiaryCorporateName))){errors.Add(new FluentValidation.Results.ValidationFailure("IrrevocableFourthBeneficiaryCorporateName", "Validation failed.")); }
            if(!IrrevocableFourthBeneficiaryNameNotApplicable){if(string.IsNullOrEmpty(IrrevocableFourthBeneficiaryName) || !ValidatorHelpers.IsTextLengthValid((IrrevocableFourthBeneficiaryName))){errors.Add(new FluentValidation.Results.ValidationFailure("IrrevocableFourthBeneficiaryName", "Validation failed.")); }
            }if(!ValidatorHelpers.IsValidDateOfBirth(IrrevocableFourthBeneficiaryDOB)){errors.Add(new FluentValidation.Results.ValidationFailure("IrrevocableFourthBeneficiaryDOB", "Validation failed.")); }
            // The closing braces that follow end, in order, this LE block, the fourth options
            // block, and then the fourth, third and second add blocks; moving any of them changes
            // which checks depend on earlier "YES" answers.
            if(IrrevocableFourthBeneficiaryTitle == "LE") {if(string.IsNullOrEmpty(IrrevocableFourthBeneficiaryBusinessIdentification) || !ValidatorHelpers.IsTextLengthValid((IrrevocableFourthBeneficiaryBusinessIdentification))){errors.Add(new FluentValidation.Results.ValidationFailure("IrrevocableFourthBeneficiaryBusinessIdentification", "Validation failed.")); }
            }
            }
            }
            }
            }
            // The result holds every collected failure and nothing is thrown for invalid input, so
            // callers must inspect the result's validity and errors.
            return new FluentValidation.Results.ValidationResult(errors);
        }
    }
}
