/*
 * Checks the politically-exposed-person (PEP) declaration on an entity and returns every failed
 * rule in one FluentValidation result. IsSatisfiedby reads four checkbox flags as booleans,
 * together with the detail fields belonging to each. At least one flag must be set. Each of the
 * three PEP flags (policyholder, beneficial owner, relative) then makes its own group of detail
 * fields required. The groups are checked one after another into a shared failure list, with no
 * early exit, so several groups can fail in the same call.
 */
using FluentValidation.Results;
using Selise.Ecap.Entity;
using Selise.Ecap.TagValidator;
using System.Collections.Generic;
using TagValidators.MigratedFromWorkflow;
using System;

namespace TagValidators.TagBasedValidators.PRIVALIO
{
    public class SwAppProcessPEPTagValidator : ITagSpecificValidator
    {
        /// <summary>
        /// All checks feed one list, and the result holds every failure found, not just the first.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            List<ValidationFailure> validationFailures = new List<ValidationFailure>();

            // The four checkboxes are read as bool. Whatever JsonHelpers.GetValue yields for an
            // absent key is treated like any other value by the checks below.
            bool KYCNoPEP = JsonHelpers.GetValue<bool>(entity, "KYCNoPEP");
            bool KYCPEPIsPolicyholder = JsonHelpers.GetValue<bool>(entity, "KYCPEPIsPolicyholder");
            string ApplicableSpecifyFirst = JsonHelpers.GetValue<string>(entity, "ApplicableSpecifyFirst");
            string KYCPEPPolicyholderDuration = JsonHelpers.GetValue<string>(entity, "KYCPEPPolicyholderDuration");
            string KYCPEPPolicyholderCountry = JsonHelpers.GetValue<string>(entity, "KYCPEPPolicyholderCountry");
            string KYCPEPPolicyholderOrganisation = JsonHelpers.GetValue<string>(entity, "KYCPEPPolicyholderOrganisation");
            bool KYCPEPIsBeneficialOwner = JsonHelpers.GetValue<bool>(entity, "KYCPEPIsBeneficialOwner");
            string ApplicableSpecifySecond = JsonHelpers.GetValue<string>(entity, "ApplicableSpecifySecond");
            string KYCPEPBeneficialOwnerDuration = JsonHelpers.GetValue<string>(entity, "KYCPEPBeneficialOwnerDuration");
            string KYCPEPBeneficialOwnerCountry = JsonHelpers.GetValue<string>(entity, "KYCPEPBeneficialOwnerCountry");
            string KYCPEPBeneficialOwnerOrganisation = JsonHelpers.GetValue<string>(entity, "KYCPEPBeneficialOwnerOrganisation");

            // The relative group is the largest. It adds name, date of birth, nationality and
            // relationship to the duration, country and organisation fields that the other two
            // groups also have.
            bool KYCPEPIsRelative = JsonHelpers.GetValue<bool>(entity, "KYCPEPIsRelative");
            string ApplicableSpecifyFifth = JsonHelpers.GetValue<string>(entity, "ApplicableSpecifyFifth");
            string KYCPoliticallyExposedPersonDuration = JsonHelpers.GetValue<string>(entity, "KYCPoliticallyExposedPersonDuration");
            string KYCPoliticallyExposedPersonCountry = JsonHelpers.GetValue<string>(entity, "KYCPoliticallyExposedPersonCountry");
            string KYCPoliticallyExposedPersonOrganisation = JsonHelpers.GetValue<string>(entity, "KYCPoliticallyExposedPersonOrganisation");
            string KYCPoliticallyExposedPersonFirstName = JsonHelpers.GetValue<string>(entity, "KYCPoliticallyExposedPersonFirstName");
            // The date of birth is read as a DateTime, not a string. Its only check is
            // ValidatorHelpers.IsValidDateTime below; there is no emptiness test.
            DateTime KYCPoliticallyExposedPersondateOfBirth = JsonHelpers.GetValue<DateTime>(entity, "KYCPoliticallyExposedPersondateOfBirth");
            string KYCPoliticallyExposedPersonNationality = JsonHelpers.GetValue<string>(entity, "KYCPoliticallyExposedPersonNationality");
            string KYCPoliticallyExposedPersonRelationship = JsonHelpers.GetValue<string>(entity, "KYCPoliticallyExposedPersonRelationship");

            // These lists are not consulted by any check in this method; every decision below is
            // made on the boolean flags.
            List<string> YesNoList = new List<string> { "YES", "NO" };
            List<string> YesNoList1 = new List<string> { "Yes", "No" };
            List<string> YesNoList2 = new List<string> { "yes", "no" };

            // This fails only when all four boxes are false. If any one is true, the step passes.
            // The failure is recorded once, under a property name that lists all four keys
            // separated by commas.
            if ((KYCNoPEP == false) && (KYCPEPIsPolicyholder == false) && (KYCPEPIsBeneficialOwner == false) && (KYCPEPIsRelative == false))
            {
                validationFailures.Add(new ValidationFailure("KYCNoPEP, KYCPEPIsPolicyholder, KYCPEPIsBeneficialOwner, KYCPEPIsRelative", "Validation failed, Please atleast check one"));
            }

            // Policyholder group: ApplicableSpecifyFirst, duration, country and organisation are
            // all required when this flag is true. They are ignored when it is false.
            if (KYCPEPIsPolicyholder)
            {
                // The IsNullOrEmpty test comes first, so ValidatorHelpers.IsTextLengthValid is
                // only ever called with a non-empty string. Every text field in this method uses
                // this same two-part check.
                if (string.IsNullOrEmpty(ApplicableSpecifyFirst) || !ValidatorHelpers.IsTextLengthValid(ApplicableSpecifyFirst))
                {
                    validationFailures.Add(new ValidationFailure("ApplicableSpecifyFirst", "Validation failed."));
                }
            }
            if (KYCPEPIsPolicyholder)
            {
                if (string.IsNullOrEmpty(KYCPEPPolicyholderDuration) || !ValidatorHelpers.IsTextLengthValid(KYCPEPPolicyholderDuration))
                {
                    validationFailures.Add(new ValidationFailure("KYCPEPPolicyholderDuration", "Validation failed."));
                }

            }
            if (KYCPEPIsPolicyholder)
            {
                if (string.IsNullOrEmpty(KYCPEPPolicyholderCountry) || !ValidatorHelpers.IsTextLengthValid(KYCPEPPolicyholderCountry))
                {
                    validationFailures.Add(new ValidationFailure("KYCPEPPolicyholderCountry", "Validation failed."));
                }

            }
            if (KYCPEPIsPolicyholder)
            {
                if (string.IsNullOrEmpty(KYCPEPPolicyholderOrganisation) || !ValidatorHelpers.IsTextLengthValid(KYCPEPPolicyholderOrganisation))
                {
                    validationFailures.Add(new ValidationFailure("KYCPEPPolicyholderOrganisation", "Validation failed."));
                }

            }
            // Beneficial-owner group: ApplicableSpecifySecond and the owner's duration, country
            // and organisation are all required when this flag is true.
            if (KYCPEPIsBeneficialOwner)
            {
                if (string.IsNullOrEmpty(ApplicableSpecifySecond) || !ValidatorHelpers.IsTextLengthValid(ApplicableSpecifySecond))
                {
                    validationFailures.Add(new ValidationFailure("ApplicableSpecifySecond", "Validation failed."));
                }
            }

            // Each field sits in its own if block. If all four owner fields are empty, four
            // separate failures are added.
            if (KYCPEPIsBeneficialOwner)
            {
                if (string.IsNullOrEmpty(KYCPEPBeneficialOwnerDuration) || !ValidatorHelpers.IsTextLengthValid(KYCPEPBeneficialOwnerDuration))
                {
                    validationFailures.Add(new ValidationFailure("KYCPEPBeneficialOwnerDuration", "Validation failed."));
                }
            }

            if (KYCPEPIsBeneficialOwner)
            {
                if (string.IsNullOrEmpty(KYCPEPBeneficialOwnerCountry) || !ValidatorHelpers.IsTextLengthValid(KYCPEPBeneficialOwnerCountry))
                {
                    validationFailures.Add(new ValidationFailure("KYCPEPBeneficialOwnerCountry", "Validation failed."));
                }
            }

            if (KYCPEPIsBeneficialOwner)
            {
                if (string.IsNullOrEmpty(KYCPEPBeneficialOwnerOrganisation) || !ValidatorHelpers.IsTextLengthValid(KYCPEPBeneficialOwnerOrganisation))
                {
                    validationFailures.Add(new ValidationFailure("KYCPEPBeneficialOwnerOrganisation", "Validation failed."));
                }
            }

            // Relative group: ApplicableSpecifyFifth and the KYCPoliticallyExposedPerson* fields
            // are all required when this flag is true, seven checks in all.
            if (KYCPEPIsRelative)
            {
                if (string.IsNullOrEmpty(ApplicableSpecifyFifth) || !ValidatorHelpers.IsTextLengthValid(ApplicableSpecifyFifth))
                {
                    validationFailures.Add(new ValidationFailure("ApplicableSpecifyFifth", "Validation failed."));
                }
            }

            if (KYCPEPIsRelative)
            {
                if (string.IsNullOrEmpty(KYCPoliticallyExposedPersonDuration) || !ValidatorHelpers.IsTextLengthValid(KYCPoliticallyExposedPersonDuration))
                {
                    validationFailures.Add(new ValidationFailure("KYCPoliticallyExposedPersonDuration", "Validation failed."));
                }
            }

            if (KYCPEPIsRelative)
            {
                if (string.IsNullOrEmpty(KYCPoliticallyExposedPersonCountry) || !ValidatorHelpers.IsTextLengthValid(KYCPoliticallyExposedPersonCountry))
                {
                    validationFailures.Add(new ValidationFailure("KYCPoliticallyExposedPersonCountry", "Validation failed."));
                }
            }

            if (KYCPEPIsRelative)
            {
                if (string.IsNullOrEmpty(KYCPoliticallyExposedPersonOrganisation) || !ValidatorHelpers.IsTextLengthValid(KYCPoliticallyExposedPersonOrganisation))
                {
                    validationFailures.Add(new ValidationFailure("KYCPoliticallyExposedPersonOrganisation", "Validation failed."));
                }
            }
            if (KYCPEPIsRelative)
            {
                if (string.IsNullOrEmpty(KYCPoliticallyExposedPersonFirstName) || !ValidatorHelpers.IsTextLengthValid(KYCPoliticallyExposedPersonFirstName))
                {
                    validationFailures.Add(new ValidationFailure("KYCPoliticallyExposedPersonFirstName", "Validation failed."));
                }
            }
            if (KYCPEPIsRelative)
            {
                // The date passes or fails solely on ValidatorHelpers.IsValidDateTime. Any range
                // or default-value rule comes from that helper, not from this method.
                if (!ValidatorHelpers.IsValidDateTime(KYCPoliticallyExposedPersondateOfBirth))
                {
                    validationFailures.Add(new ValidationFailure("KYCPoliticallyExposedPersondateOfBirth", "Validation failed."));
                }

            }
            if (KYCPEPIsRelative)
            {
                if (string.IsNullOrEmpty(KYCPoliticallyExposedPersonNationality) || !ValidatorHelpers.IsTextLengthValid(KYCPoliticallyExposedPersonNationality))
                {
                    validationFailures.Add(new ValidationFailure("KYCPoliticallyExposedPersonNationality", "Validation failed."));
                }
            }
            // The relationship is the last check in the relative group. It is still reached when
            // earlier fields in the group have failed.
            if (KYCPEPIsRelative)
            {
                if (string.IsNullOrEmpty(KYCPoliticallyExposedPersonRelationship) || !ValidatorHelpers.IsTextLengthValid(KYCPoliticallyExposedPersonRelationship))
                {
                    validationFailures.Add(new ValidationFailure("KYCPoliticallyExposedPersonRelationship", "Validation failed."));
                }
            }


            // Failures appear in check order: the checkbox rule first, then the policyholder,
            // beneficial-owner and relative groups.
            return new ValidationResult(validationFailures);
        }
    }
}
