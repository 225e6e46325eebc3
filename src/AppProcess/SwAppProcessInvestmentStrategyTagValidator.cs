/*
 * Checks the investment-strategy answers stored on an entity and reports every rule they break in
 * one pass. IsSatisfiedby first reads all fields through JsonHelpers.GetValue. It then runs
 * independent checks: an enumerated wishes answer with a dependent objective, a rule that at least
 * one asset class is ticked, a 0 to 100 min/max range for each ticked asset class, two YES/NO
 * questions that unlock a free-text answer, and a final risk-profile text and fit answer. Each
 * broken rule adds one ValidationFailure keyed by field name with the same generic message, and
 * the collected list becomes the returned ValidationResult.
 */
using FluentValidation.Results;
using Selise.Ecap.Entity;
using Selise.Ecap.TagValidator;
using System.Collections.Generic;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators.TagBasedValidators.PRIVALIO
{
    /// <summary>
    /// Tag-specific validator with no fields of its own; each call to IsSatisfiedby works only on
    /// the entity passed in, so an instance carries no state from one call to the next.
    /// </summary>
    public class SwAppProcessInvestmentStrategyTagValidator : ITagSpecificValidator
    {
        
        /// <summary>
        /// Collects failures instead of returning early, so a caller sees every broken rule at
        /// once; the result is valid exactly when the list stays empty.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            var failures = new List<ValidationFailure>();
            // The keys passed to GetValue must match the entity's field names exactly, including
            // the capital B in InvestmentStrategyInvestmentOBjective; changing a key here reads a
            // different field.
            var InvestmentStrategyPolicyholderWishes = JsonHelpers.GetValue<string>(entity, "InvestmentStrategyPolicyholderWishes");
            var InvestmentStrategyInvestmentOBjective = JsonHelpers.GetValue<string>(entity, "InvestmentStrategyInvestmentOBjective");
            // The four asset flags are read as bool and decide which min/max pairs get checked
            // below; the percentages are read as strings and parsed only inside those branches.
            var IsInvestmentStrategyAssetCash = JsonHelpers.GetValue<bool>(entity, "IsInvestmentStrategyAssetCash");
            var InvestmentStrategyAssetCashMinPercentage = JsonHelpers.GetValue<string>(entity, "InvestmentStrategyAssetCashMinPercentage");
            var InvestmentStrategyAssetCashMaxPercentage = JsonHelpers.GetValue<string>(entity, "InvestmentStrategyAssetCashMaxPercentage");
            var IsInvestmentStrategyAssetShare = JsonHelpers.GetValue<bool>(entity, "IsInvestmentStrategyAssetShare");
            var InvestmentStrategyAssetShareMinPercentage = JsonHelpers.GetValue<string>(entity, "InvestmentStrategyAssetShareMinPercentage");
            var InvestmentStrategyAssetShareMaxPercentage = JsonHelpers.GetValue<string>(entity, "InvestmentStrategyAssetShareMaxPercentage");
            var IsInvestmentStrategyAssetBond = JsonHelpers.GetValue<bool>(entity, "IsInvestmentStrategyAssetBond"); 
            var InvestmentStrategyAssetBondMinPercentage = JsonHelpers.GetValue<string>(entity, "InvestmentStrategyAssetBondMinPercentage");
            var InvestmentStrategyAssetBondMaxPercentage = JsonHelpers.GetValue<string>(entity, "InvestmentStrategyAssetBondMaxPercentage");
            var IsInvestmentStrategyAssetOther = JsonHelpers.GetValue<bool>(entity, "IsInvestmentStrategyAssetOther");
            var IsInvestmentStrategyAssetOtherValue = JsonHelpers.GetValue<string>(entity, "IsInvestmentStrategyAssetOtherValue");
            var InvestmentStrategyAssetOtherMinPercentage = JsonHelpers.GetValue<string>(entity, "InvestmentStrategyAssetOtherMinPercentage");
            var InvestmentStrategyAssetOtherMaxPercentage = JsonHelpers.GetValue<string>(entity, "InvestmentStrategyAssetOtherMaxPercentage");
            var InvestmentStrategyRestrictions = JsonHelpers.GetValue<string>(entity, "InvestmentStrategyRestrictions");
            var InvestmentStrategyRestrictionsValue = JsonHelpers.GetValue<string>(entity, "InvestmentStrategyRestrictionsValue");
            var InvestmentStrategyFurtherInstructions = JsonHelpers.GetValue<string>(entity, "InvestmentStrategyFurtherInstructions");
            var InvestmentStrategyFurtherInstructionsValue = JsonHelpers.GetValue<string>(entity, "InvestmentStrategyFurtherInstructionsValue");
            var InvestmentStrategyPolicyholderRiskProfile = JsonHelpers.GetValue<string>(entity, "InvestmentStrategyPolicyholderRiskProfile");
            var InvestmentStrategyPolicyholderFit = JsonHelpers.GetValue<string>(entity, "InvestmentStrategyPolicyholderFit");


            // List<string>.Contains compares strings with case-sensitive ordinal equality, so only
            // the exact upper-case spellings pass: "following" or a null value both add a failure.
            var InvestmentStrategyPolicyholderWishesAllowedValues = new List<string> { "DENIED", "FOLLOWING" };
            if (!InvestmentStrategyPolicyholderWishesAllowedValues.Contains(InvestmentStrategyPolicyholderWishes))
            {
                failures.Add(new ValidationFailure("InvestmentStrategyPolicyholderWishesAllowedValues", "Validation failed."));
            }
            // The objective is required only when the wishes answer is FOLLOWING; with DENIED, any
            // objective value, including none, is accepted. A bad objective is recorded under the
            // same key as the wishes check above.
            if (InvestmentStrategyPolicyholderWishes == "FOLLOWING")
            {
                var InvestmentOBjectiveAllowedValues = new List<string> { "CONSERVATIVE", "BALANCED", "DYNAMIC" };
                if (!InvestmentOBjectiveAllowedValues.Contains(InvestmentStrategyInvestmentOBjective))
                {
                    failures.Add(new ValidationFailure("InvestmentStrategyPolicyholderWishesAllowedValues", "Validation failed."));
                }
            }

            // At least one of the four asset classes must be selected; the failure key joins all
            // four flag names with hyphens because no single field is at fault.
            if (IsInvestmentStrategyAssetCash == false && IsInvestmentStrategyAssetShare == false && IsInvestmentStrategyAssetBond == false && IsInvestmentStrategyAssetOther == false)
            {
                failures.Add(new ValidationFailure("IsInvestmentStrategyAssetCash-IsInvestmentStrategyAssetShare-IsInvestmentStrategyAssetBond-IsInvestmentStrategyAssetOther", "Validation failed."));
            }

            // Each selected asset class needs a whole-number minimum and maximum between 0 and 100
            // inclusive. Because || short-circuits, int.Parse runs only after IsValidInt has
            // returned true for the same string.
            if (IsInvestmentStrategyAssetCash)
            {
                if (!ValidatorHelpers.IsValidInt(InvestmentStrategyAssetCashMinPercentage) || int.Parse(InvestmentStrategyAssetCashMinPercentage) > 100 || int.Parse(InvestmentStrategyAssetCashMinPercentage) < 0)
                {
                    failures.Add(new ValidationFailure("InvestmentStrategyAssetCashMinPercentage", "Validation failed."));
                }
                if (!ValidatorHelpers.IsValidInt(InvestmentStrategyAssetCashMaxPercentage) || int.Parse(InvestmentStrategyAssetCashMaxPercentage) > 100  || int.Parse(InvestmentStrategyAssetCashMaxPercentage) < 0)
                {
                    failures.Add(new ValidationFailure("InvestmentStrategyAssetCashMaxPercentage", "Validation failed."));
                }
                // The ordering check runs only when both values passed IsValidInt, and reports a
                // minimum above the maximum under a combined key. For example, min "60" and max
                // "40" adds this failure even though each bound is in range, while "50" and "50"
                // pass. A pair such as "120" and "90" fails the range check above and this check
                // too.
                if (ValidatorHelpers.IsValidInt(InvestmentStrategyAssetCashMinPercentage) && ValidatorHelpers.IsValidInt(InvestmentStrategyAssetCashMaxPercentage) && int.Parse(InvestmentStrategyAssetCashMinPercentage) > int.Parse(InvestmentStrategyAssetCashMaxPercentage))
                {
                    failures.Add(new ValidationFailure("InvestmentStrategyAssetCashMinPercentage-InvestmentStrategyAssetCashMaxPercentage", "Validation failed."));
                }
            }
            // Same three checks as the cash block, applied to the share percentages; the blocks
            // are independent, so several asset classes can fail in one call.
            if (IsInvestmentStrategyAssetShare)
            {
                if (!ValidatorHelpers.IsValidInt(InvestmentStrategyAssetShareMinPercentage) || int.Parse(InvestmentStrategyAssetShareMinPercentage) > 100 || int.Parse(InvestmentStrategyAssetShareMinPercentage) < 0)
                {
                    failures.Add(new ValidationFailure("InvestmentStrategyAssetShareMinPercentage", "Validation failed."));
                }
                if (!ValidatorHelpers.IsValidInt(InvestmentStrategyAssetShareMaxPercentage) || int.Parse(InvestmentStrategyAssetShareMaxPercentage) > 100 || int.Parse(InvestmentStrategyAssetShareMaxPercentage) < 0)
                {
                    failures.Add(new ValidationFailure("InvestmentStrategyAssetShareMaxPercentage", "Validation failed."));
                }
                if (ValidatorHelpers.IsValidInt(InvestmentStrategyAssetShareMinPercentage) && ValidatorHelpers.IsValidInt(InvestmentStrategyAssetShareMaxPercentage) && int.Parse(InvestmentStrategyAssetShareMinPercentage) > int.Parse(InvestmentStrategyAssetShareMaxPercentage))
                {
                    failures.Add(new ValidationFailure("InvestmentStrategyAssetShareMinPercentage-InvestmentStrategyAssetShareMaxPercentage", "Validation failed."));
                }
            }
            // Bond percentages follow the same pattern; ranges of different asset classes are
            // never compared with or summed against each other.
            if (IsInvestmentStrategyAssetBond)
            {
                if (!ValidatorHelpers.IsValidInt(InvestmentStrategyAssetBondMinPercentage) || int.Parse(InvestmentStrategyAssetBondMinPercentage) > 100 || int.Parse(InvestmentStrategyAssetBondMinPercentage) < 0)
                {
                    failures.Add(new ValidationFailure("InvestmentStrategyAssetBondMinPercentage", "Validation failed."));
                }
                if (!ValidatorHelpers.IsValidInt(InvestmentStrategyAssetBondMaxPercentage) || int.Parse(InvestmentStrategyAssetBondMaxPercentage) > 100 || int.Parse(InvestmentStrategyAssetBondMaxPercentage) < 0)
                {
                    failures.Add(new ValidationFailure("InvestmentStrategyAssetBondMaxPercentage", "Validation failed."));
                }
                if (ValidatorHelpers.IsValidInt(InvestmentStrategyAssetBondMinPercentage) && ValidatorHelpers.IsValidInt(InvestmentStrategyAssetBondMaxPercentage) && int.Parse(InvestmentStrategyAssetBondMinPercentage) > int.Parse(InvestmentStrategyAssetBondMaxPercentage))
                {
                    failures.Add(new ValidationFailure("InvestmentStrategyAssetBondMinPercentage-InvestmentStrategyAssetBondMaxPercentage", "Validation failed."));
                }
            }
            // Selecting the other asset class also requires a description, which is rejected when
            // it is null, empty, or fails IsTextLengthValid. The same percentage checks as for the
            // other classes follow.
            if (IsInvestmentStrategyAssetOther)
            {
                if (string.IsNullOrEmpty(IsInvestmentStrategyAssetOtherValue) || !ValidatorHelpers.IsTextLengthValid(IsInvestmentStrategyAssetOtherValue))
                {
                    failures.Add(new ValidationFailure("IsInvestmentStrategyAssetOtherValue", "Validation failed."));
                }
                if (!ValidatorHelpers.IsValidInt(InvestmentStrategyAssetOtherMinPercentage) || int.Parse(InvestmentStrategyAssetOtherMinPercentage) > 100 || int.Parse(InvestmentStrategyAssetOtherMinPercentage) < 0)
                {
                    failures.Add(new ValidationFailure("InvestmentStrategyAssetOtherMinPercentage", "Validation failed."));
                }
                if (!ValidatorHelpers.IsValidInt(InvestmentStrategyAssetOtherMaxPercentage) || int.Parse(InvestmentStrategyAssetOtherMaxPercentage) > 100 || int.Parse(InvestmentStrategyAssetOtherMaxPercentage) < 0)
                {
                    failures.Add(new ValidationFailure("InvestmentStrategyAssetOtherMaxPercentage", "Validation failed."));
                }
                if (ValidatorHelpers.IsValidInt(InvestmentStrategyAssetOtherMinPercentage) && ValidatorHelpers.IsValidInt(InvestmentStrategyAssetOtherMaxPercentage) && int.Parse(InvestmentStrategyAssetOtherMinPercentage) > int.Parse(InvestmentStrategyAssetOtherMaxPercentage))
                {
                    failures.Add(new ValidationFailure("InvestmentStrategyAssetOtherMinPercentage-InvestmentStrategyAssetOtherMaxPercentage", "Validation failed."));
                }
            }

            // Restrictions must be exactly YES or NO; any other value, including a missing one,
            // fails here. The follow-up text is then not required, because the next test matches
            // only YES.
            var allowedSValues = new List<string> { "YES", "NO" };
            if (!allowedSValues.Contains(InvestmentStrategyRestrictions))
            {
                failures.Add(new ValidationFailure("InvestmentStrategyRestrictions", "Validation failed."));
            }
            if (InvestmentStrategyRestrictions == "YES")
            {
                if (string.IsNullOrEmpty(InvestmentStrategyRestrictionsValue) || !ValidatorHelpers.IsTextLengthValid(InvestmentStrategyRestrictionsValue))
                {
                    failures.Add(new ValidationFailure("InvestmentStrategyRestrictionsValue", "Validation failed."));
                }
            }

            var fullNameAllowedValues = new List<string> { "YES", "NO" };
            if (!fullNameAllowedValues.Contains(InvestmentStrategyFurtherInstructions))
            {
                failures.Add(new ValidationFailure("InvestmentStrategyFurtherInstructions", "Validation failed."));
            }
            // Further instructions work like restrictions: answering YES makes the accompanying
            // text mandatory, while NO leaves it unchecked.
            if (InvestmentStrategyFurtherInstructions == "YES")
            {
                if (string.IsNullOrEmpty(InvestmentStrategyFurtherInstructionsValue) || !ValidatorHelpers.IsTextLengthValid(InvestmentStrategyFurtherInstructionsValue))
                {
                    failures.Add(new ValidationFailure("InvestmentStrategyFurtherInstructionsValue", "Validation failed."));
                }
            }
           
            // The risk profile is required regardless of every earlier answer.
            if (string.IsNullOrEmpty(InvestmentStrategyPolicyholderRiskProfile) || !ValidatorHelpers.IsTextLengthValid(InvestmentStrategyPolicyholderRiskProfile))
            {
                failures.Add(new ValidationFailure("InvestmentStrategyPolicyholderRiskProfile", "Validation failed."));
            }
            // Fit is a plain YES/NO answer with no dependent field.
            var allowedAssetTypesValues = new List<string> { "YES", "NO" };
            if (!allowedAssetTypesValues.Contains(InvestmentStrategyPolicyholderFit))
            {
                failures.Add(new ValidationFailure("InvestmentStrategyPolicyholderFit", "Validation failed."));
            }
            // Wraps the collected failures; an empty list gives a passing result.
            return new ValidationResult(failures);
        }
    }
}
