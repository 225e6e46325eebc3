/*
 * Checks a death-benefit form entity by reading flags and text fields through JsonHelpers and
 * collecting every problem into one ValidationResult. For each of options two to five whose flag
 * is set, the paired text value must be non-empty and pass ValidatorHelpers.IsTextLengthValid.
 * DBSeveralLivesInsured is checked the same way with no flag. Each failing field adds one
 * ValidationFailure named after that field. No check stops the others, so callers see all failing
 * fields at once.
 */
using FluentValidation.Results;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.TagValidator;
using System.Collections.Generic;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators.TagBasedValidators.PRIVALIO
{
    public class AppProcessDeathBenefitLuxTagValidator : ITagSpecificValidator
    {
        /// <summary>
        /// There is no early return: with options two to five all set, all four values empty, and
        /// DBSeveralLivesInsured empty, the result holds five failures. With no option set and
        /// DBSeveralLivesInsured valid, the list stays empty and the ValidationResult is valid.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            List<ValidationFailure> result = new List<ValidationFailure>();

            bool DBChangeOfDeathBenefitOptionOne = JsonHelpers.GetValue<bool>(entity, "DBChangeOfDeathBenefitOptionOne");
            bool DBChangeOfDeathBenefitOptionTwo = JsonHelpers.GetValue<bool>(entity, "DBChangeOfDeathBenefitOptionTwo");
            string DBChangeOfDeathBenefitOptionTwoValue = JsonHelpers.GetValue<string>(entity, "DBChangeOfDeathBenefitOptionTwoValue");

            bool DBChangeOfDeathBenefitOptionThree = JsonHelpers.GetValue<bool>(entity, "DBChangeOfDeathBenefitOptionThree");
            string DBChangeOfDeathBenefitOptionThreeValue = JsonHelpers.GetValue<string>(entity, "DBChangeOfDeathBenefitOptionThreeValue");

            bool DBChangeOfDeathBenefitOptionFour = JsonHelpers.GetValue<bool>(entity, "DBChangeOfDeathBenefitOptionFour");
            string DBChangeOfDeathBenefitOptionFourValue = JsonHelpers.GetValue<string>(entity, "DBChangeOfDeathBenefitOptionFourValue");

            bool DBChangeOfDeathBenefitOptionFive = JsonHelpers.GetValue<bool>(entity, "DBChangeOfDeathBenefitOptionFive");
            string DBChangeOfDeathBenefitOptionFiveValue = JsonHelpers.GetValue<string>(entity, "DBChangeOfDeathBenefitOptionFiveValue");

            string DBSeveralLivesInsured = JsonHelpers.GetValue<string>(entity, "DBSeveralLivesInsured");

            // A value is inspected only when its flag is true, so a cleared flag lets even an
            // empty or overlong value pass unreported.
            if (DBChangeOfDeathBenefitOptionTwo)
            {
                // IsNullOrEmpty is tested first, and the short-circuiting || means a null or empty
                // value never reaches the length helper.
                if (string.IsNullOrEmpty(DBChangeOfDeathBenefitOptionTwoValue) || !ValidatorHelpers.IsTextLengthValid(DBChangeOfDeathBenefitOptionTwoValue))
                {
                    result.Add(new ValidationFailure("DBChangeOfDeathBenefitOptionTwoValue", "Validation failed."));
                }
            }
            if (DBChangeOfDeathBenefitOptionThree)
            {
                if (string.IsNullOrEmpty(DBChangeOfDeathBenefitOptionThreeValue) || !ValidatorHelpers.IsTextLengthValid(DBChangeOfDeathBenefitOptionThreeValue))
                {
                    result.Add(new ValidationFailure("DBChangeOfDeathBenefitOptionThreeValue", "Validation failed."));
                }
            }
            if (DBChangeOfDeathBenefitOptionFour)
            {
                if (string.IsNullOrEmpty(DBChangeOfDeathBenefitOptionFourValue) || !ValidatorHelpers.IsTextLengthValid(DBChangeOfDeathBenefitOptionFourValue))
                {
                    result.Add(new ValidationFailure("DBChangeOfDeathBenefitOptionFourValue", "Validation failed."));
                }
            }
            if (DBChangeOfDeathBenefitOptionFive)
            {
                if (string.IsNullOrEmpty(DBChangeOfDeathBenefitOptionFiveValue) || !ValidatorHelpers.IsTextLengthValid(DBChangeOfDeathBenefitOptionFiveValue))
                {
                    result.Add(new ValidationFailure("DBChangeOfDeathBenefitOptionFiveValue", "Validation failed."));
                }
            }
            // Unlike the option values, this field has no controlling flag and must always be
            // present and pass the length check.
            if (string.IsNullOrEmpty(DBSeveralLivesInsured) || !ValidatorHelpers.IsTextLengthValid(DBSeveralLivesInsured))
            {
                result.Add(new ValidationFailure("DBSeveralLivesInsured", "Validation failed."));
            }
            // Failures keep the order of the checks above, options in ascending order and then
            // DBSeveralLivesInsured.
            return new ValidationResult(result);
        }
    }
}
