/*
 * Checks the medical-information answers on an entity and returns every rule they break in one
 * FluentValidation result. IsSatisfiedby reads each answer as a string by its key and then runs a
 * fixed set of checks. Four gate questions (current monitoring, work restriction, regular
 * prescriptions and third-party applications) plus a family-history question must each be exactly
 * "YES" or "NO". Each gate set to "YES" makes its follow-up fields required. No check stops the
 * others, so one call can report several failures.
 */
using FluentValidation.Results;
using Selise.Ecap.Entity;
using Selise.Ecap.TagValidator;
using System.Collections.Generic;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators.TagBasedValidators.PRIVALIO
{
    public class SwAppProcessMedicalInformationTagValidator : ITagSpecificValidator
    {
        /// <summary>
        /// Nothing is returned early: every check runs and adds to the same list. A caller
        /// therefore sees every broken field at once, not just the first.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            // Failures collect here in the order the checks run below. That order is the order
            // they appear in the returned result.
            List<ValidationFailure> validationFailures = new List<ValidationFailure>();

            // Every answer, including the yes/no gates, is read as a string. The comparisons below
            // are plain string matches, not parsed booleans.
            string HealthCurrentlyMonitored = JsonHelpers.GetValue<string>(entity, "HealthCurrentlyMonitored");
            string HealthCurrentlyMonitoredDoctor = JsonHelpers.GetValue<string>(entity, "HealthCurrentlyMonitoredDoctor");
            string WorkRestrictedForHealth = JsonHelpers.GetValue<string>(entity, "WorkRestrictedForHealth");
            string WorkRestrictedForHealthDoctor = JsonHelpers.GetValue<string>(entity, "WorkRestrictedForHealthDoctor");

            string RegularlyPrescribed = JsonHelpers.GetValue<string>(entity, "RegularlyPrescribed");
            string RegularlyPrescribedReason = JsonHelpers.GetValue<string>(entity, "RegularlyPrescribedReason");
            string RegularlyPrescribedMedicine = JsonHelpers.GetValue<string>(entity, "RegularlyPrescribedMedicine");
            string RegularlyPrescribedDoctor = JsonHelpers.GetValue<string>(entity, "RegularlyPrescribedDoctor");
            string ThirdPartiesApplied = JsonHelpers.GetValue<string>(entity, "ThirdPartiesApplied");
            string ThirdPartiesCoverageAmountValue = JsonHelpers.GetValue<string>(entity, "ThirdPartiesCoverageAmountValue");
            string ThirdPartiesCoverageAmountPerYearValue = JsonHelpers.GetValue<string>(entity, "ThirdPartiesCoverageAmountPerYearValue");

            string FamilyMemberDiedBeforeFiftyFive = JsonHelpers.GetValue<string>(entity, "FamilyMemberDiedBeforeFiftyFive");
            string FamilyMemberDiedByDISEASES = JsonHelpers.GetValue<string>(entity, "FamilyMemberDiedByDISEASES");
            string NoOfFamilyMemberDiedByDISEASES = JsonHelpers.GetValue<string>(entity, "NoOfFamilyMemberDiedByDISEASES");

            // List<string>.Contains uses ordinal, case-sensitive equality, so only the upper-case
            // spellings count. A value of "Yes" fails the gate check. A null value is not in the
            // list, so it fails too.
            List<string> YesNoList = new List<string> { "YES", "NO" };
            List<string> YesNoList1 = new List<string> { "Yes", "No" };
            List<string> YesNoList2 = new List<string> { "yes", "no" };

            // A missing or wrongly spelled gate is reported here. Its follow-up fields are then
            // not checked at all, because the next condition needs the exact string "YES".
            if (!YesNoList.Contains(HealthCurrentlyMonitored))
            {
                validationFailures.Add(new ValidationFailure("HealthCurrentlyMonitored", "Validation failed."));
            }
            // Only "YES" makes the doctor field required. With "NO" the doctor field is ignored,
            // whatever it holds.
            if (HealthCurrentlyMonitored == "YES")
            {
                // IsNullOrEmpty is tested first, so Length is never read on null. A 2500-character
                // answer passes and a 2501-character answer fails. The same cap is used for every
                // free-text follow-up in this method.
                if (string.IsNullOrEmpty(HealthCurrentlyMonitoredDoctor) || HealthCurrentlyMonitoredDoctor.Length > 2500)
                {
                    validationFailures.Add(new ValidationFailure("HealthCurrentlyMonitoredDoctor", "Validation failed."));
                }
            }


            if (!YesNoList.Contains(WorkRestrictedForHealth))
            {
                validationFailures.Add(new ValidationFailure("WorkRestrictedForHealth", "Validation failed."));
            }
            if (WorkRestrictedForHealth == "YES")
            {
                if (string.IsNullOrEmpty(WorkRestrictedForHealthDoctor) || WorkRestrictedForHealthDoctor.Length > 2500)
                {
                    validationFailures.Add(new ValidationFailure("WorkRestrictedForHealthDoctor", "Validation failed."));
                }
            }


            // The prescription gate controls three follow-up fields below. Each is checked in its
            // own block, so each missing one gets its own failure.
            if (!YesNoList.Contains(RegularlyPrescribed))
            {
                validationFailures.Add(new ValidationFailure("RegularlyPrescribed", "Validation failed."));
            }
            // With RegularlyPrescribed "YES" and only the medicine filled in, two failures are
            // added: one for the reason and one for the doctor.
            if (RegularlyPrescribed == "YES")
            {
                if (string.IsNullOrEmpty(RegularlyPrescribedReason) || RegularlyPrescribedReason.Length > 2500)
                {
                    validationFailures.Add(new ValidationFailure("RegularlyPrescribedReason", "Validation failed."));
                }
            }

            if (RegularlyPrescribed == "YES")
            {
                if (string.IsNullOrEmpty(RegularlyPrescribedMedicine) || RegularlyPrescribedMedicine.Length > 2500)
                {
                    validationFailures.Add(new ValidationFailure("RegularlyPrescribedMedicine", "Validation failed."));
                }
            }
            if (RegularlyPrescribed == "YES")
            {
                if (string.IsNullOrEmpty(RegularlyPrescribedDoctor) || RegularlyPrescribedDoctor.Length > 2500)
                {
                    validationFailures.Add(new ValidationFailure("RegularlyPrescribedDoctor", "Validation failed."));
                }
            }

            // The third-party gate uses the same exact "YES"/"NO" rule as the other gates.
            if (!YesNoList.Contains(ThirdPartiesApplied))
            {
                validationFailures.Add(new ValidationFailure("ThirdPartiesApplied", "Validation failed."));
            }
            if (ThirdPartiesApplied == "YES")
            {
                // The coverage amounts are checked with ValidatorHelpers.IsNumberLengthValid
                // instead of the 2500-character text cap. An empty value is rejected before the
                // helper is called.
                if (string.IsNullOrEmpty(ThirdPartiesCoverageAmountValue) || !ValidatorHelpers.IsNumberLengthValid(ThirdPartiesCoverageAmountValue))
                {
                    validationFailures.Add(new ValidationFailure("ThirdPartiesCoverageAmountValue", "Validation failed."));
                }

            }
            // The per-year amount gets the same check and is reported on its own, apart from the
            // total amount.
            if (ThirdPartiesApplied == "YES")
            {
                if (string.IsNullOrEmpty(ThirdPartiesCoverageAmountPerYearValue) || !ValidatorHelpers.IsNumberLengthValid(ThirdPartiesCoverageAmountPerYearValue))
                {
                    validationFailures.Add(new ValidationFailure("ThirdPartiesCoverageAmountPerYearValue", "Validation failed."));
                }

            }
            // The family-history gate controls two follow-up fields.
            if (!YesNoList.Contains(FamilyMemberDiedBeforeFiftyFive))
            {
                validationFailures.Add(new ValidationFailure("FamilyMemberDiedBeforeFiftyFive", "Validation failed."));
            }
            if (FamilyMemberDiedBeforeFiftyFive == "YES")
            {
                if (string.IsNullOrEmpty(FamilyMemberDiedByDISEASES) || FamilyMemberDiedByDISEASES.Length > 2500)
                {
                    validationFailures.Add(new ValidationFailure("FamilyMemberDiedByDISEASES", "Validation failed."));
                }
            }

            if (FamilyMemberDiedBeforeFiftyFive == "YES")
            {
                // The count of family members is checked like free text: it must be present and at
                // most 2500 characters. Nothing here checks that it is numeric.
                if (string.IsNullOrEmpty(NoOfFamilyMemberDiedByDISEASES) || NoOfFamilyMemberDiedByDISEASES.Length > 2500)
                {
                    validationFailures.Add(new ValidationFailure("NoOfFamilyMemberDiedByDISEASES", "Validation failed."));
                }
            }


            // When the list is empty, FluentValidation's ValidationResult has no errors and
            // IsValid is true.
            return new ValidationResult(validationFailures);
        }

    }
}
