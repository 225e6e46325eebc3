/*
 * Enforces confirmation checkboxes on the general policyholder form and a length limit on the
 * "GPHPRIPSKID" text. Every checkbox in checkBoxes must be true, counted in a local variable per
 * call. One more confirmation is required only when "GPHpersonOne" equals "YES". Both checkbox
 * failures use the property name "Check Box", so callers can tell them apart only by message.
 */
using System.Collections.Generic;
using FluentValidation.Results;
using Selise.Ecap.Entity;
using Selise.Ecap.TagValidator;

namespace TagValidators.MigratedFromWorkflow.ApplicationProcess
{
    public class AppProcessGeneralPolicyHolderActivityTagValidator : ITagSpecificValidator
    {
        private int flage = 0;
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            var validationFailures = new List<ValidationFailure>();
            var flage = 0;

            var PHRIPSK = entity.GetValue<string>("GPHPRIPSKID");
            if (!string.IsNullOrEmpty(PHRIPSK) && !PHRIPSK.IsTextLengthValid())
            {
                validationFailures.Add(new ValidationFailure("GPHPRIPSKID", "Maximum character exceeded."));
            }

            // Counts the ticked boxes; an absent box reads as false. Example: two of three ticked
            // gives 2, which differs from 3 and adds the "All Check Box" failure.
            foreach (var checkbox in checkBoxes)
            {
                var value = entity.GetValue<bool>(checkbox);
                if (value)
                    flage++;
            }
            var policyHolderType = entity.GetValue<string>("GPHpersonOne");
            var policyHolderTypeConfirm = entity.GetValue<bool>("GPHThePolicyholderConfirm2");
            // This is an exact, case-sensitive comparison, so only "YES" makes
            // GPHThePolicyholderConfirm2 mandatory.
            if (policyHolderType == "YES")
            {
                if (!policyHolderTypeConfirm)
                {
                    validationFailures.Add(new ValidationFailure("Check Box", "GPHThePolicyholderConfirm2 Check Box Should be ticked."));
                }
            }
              
            // Comparing with checkBoxes.Length means a name added to the array becomes mandatory
            // with no other change.
            if (flage != checkBoxes.Length)
            {
                validationFailures.Add(new ValidationFailure("Check Box", "All Check Box Should be ticked."));
            }
            return new ValidationResult(validationFailures);
        }

        private readonly string[] checkBoxes = new[]
        {
            "GPHThePolicyholderConfirm",
            "GPHThePolicyholderConfirm3",
            "GPHThePolicyholderConfirm5",
        };
    }
}
