/*
 * Checks that an entity's know-your-customer and estimated-assets data are complete, and returns
 * every problem found at once. It reads a fixed set of named values from the entity up front, then
 * runs a series of independent checks, each adding at most one failure tagged with the value's
 * key. Some fields are always required. Others are required only when a boolean flag on the same
 * entity is set or when a selector string equals a fixed code. Nothing stops early and no state is
 * kept between calls, so each call reports every failing field, in the order the checks appear.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.TagValidator;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators.TagBasedValidators.PRIVALIO
{
    public class AppProcessPolicyholderEstimatedLegalLuxTagValidator : ITagSpecificValidator
    {
        /// <summary>
        /// Reads the entity's values and returns a FluentValidation result whose errors list each
        /// missing or rejected field. An entity with every condition unmet and every unconditional
        /// field filled gives an empty, valid result.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            // Every check below appends to this one list, and nothing removes from it. The list's
            // order is therefore the order in which the checks appear.
            var validationFailures = new List<ValidationFailure>();
            // These two flags decide whether the four company-activity fields are required. A true
            // value for either one is enough.
            var IsPolicyholder = entity.GetValue<bool>("KYCInformationPolicyholder");
            var IsBeneficialOwner = entity.GetValue<bool>("KYCInformationBeneficialOwner");
            // Every value is read before any check runs, including values whose check may be
            // skipped. A value that is read but not needed does not affect the result.
            var CompanyActivityActivity = entity.GetValue<string>("CompanyActivityActivity");
            var CompanyActivityTurnover = entity.GetValue<string>("CompanyActivityTurnover");
            var CompanyActivityNumberOfEmployees = entity.GetValue<string>("CompanyActivityNumberOfEmployees");
            var CompanyActivityPrincipalShareholders = entity.GetValue<string>("CompanyActivityPrincipalShareholders");
            var PEEstimatedTotalPropertyAssets = entity.GetValue<string>("PEEstimatedTotalPropertyAssets");
            var IsPERealStatePercentage = entity.GetValue<bool>("IsPERealStatePercentage");
            var PERealStatePercentage = entity.GetValue<string>("PERealStatePercentage");
            var IsPEFixedAssetsPercentage = entity.GetValue<bool>("IsPEFixedAssetsPercentage");
            var PEFixedAssetsPercentage = entity.GetValue<string>("PEFixedAssetsPercentage");
            var IsPEFinancialAssetsPercentage = entity.GetValue<bool>("IsPEFinancialAssetsPercentage");
            var PEFinancialAssetsPercentage = entity.GetValue<string>("PEFinancialAssetsPercentage");
            var IsPELiquiditiesPercentage = entity.GetValue<bool>("IsPELiquiditiesPercentage");
            var PELiquiditiesPercentage = entity.GetValue<string>("PELiquiditiesPercentage");
            var IsPEOthersPercentageValue = entity.GetValue<bool>("IsPEOthersPercentageValue");
            var PEOthersPercentageValue = entity.GetValue<string>("PEOthersPercentageValue");
            var PEOthersPercentage = entity.GetValue<string>("PEOthersPercentage");
            var PEApproximateNetAnnualGlobalIncome = entity.GetValue<string>("PEApproximateNetAnnualGlobalIncome");
            var PEApproximateNetAnnualGlobalIncomeAmount = entity.GetValue<string>("PEApproximateNetAnnualGlobalIncomeAmount");
            var PECountryOfFundOrigin = entity.GetValue<string>("PECountryOfFundOrigin");
            var PEOperationalActivities = entity.GetValue<bool>("PEOperationalActivities");
            var PEOperationalActivitiesValue = entity.GetValue<string>("PEOperationalActivitiesValue");
            var PECapitalContributions = entity.GetValue<bool>("PECapitalContributions");
            var PECapitalContributionsValue = entity.GetValue<string>("PECapitalContributionsValue");
            var PEPassiveActivities = entity.GetValue<bool>("PEPassiveActivities");
            var PEPassiveActivitiesValue = entity.GetValue<string>("PEPassiveActivitiesValue");
            var PEEconomicFundOther = entity.GetValue<bool>("PEEconomicFundOther");
            var PEEconomicFundOtherValue = entity.GetValue<string>("PEEconomicFundOtherValue");
            var PEbankTransfer = entity.GetValue<bool>("PEbankTransfer");
            var PENameAndCountryOfEstablishmentOfBank = entity.GetValue<string>("PENameAndCountryOfEstablishmentOfBank");
            var PENameAndCountryOfEstablishmentForBankTransfer = entity.GetValue<string>("PENameAndCountryOfEstablishmentForBankTransfer");
            var PEAccountHolderType = entity.GetValue<string>("PEAccountHolderType");
            var PEsurnamesCorporateNameOther = entity.GetValue<string>("PEsurnamesCorporateNameOther");
            var PEfirstNameOther = entity.GetValue<string>("PEfirstNameOther");
            // Dates are read as DateTime rather than string, so they are checked with IsValidDate
            // instead of the null-or-empty and length test used for strings.
            var PEDateOfBirthOrIncorporationOther = entity.GetValue<DateTime>("PEDateOfBirthOrIncorporationOther");
            var PEStreetNameOrNumberOther = entity.GetValue<string>("PEStreetNameOrNumberOther");
            var PEPostCodeAndTownOther = entity.GetValue<string>("PEPostCodeAndTownOther");
            var PEcountryOther = entity.GetValue<string>("PEcountryOther");
            var PERelationshipToThePolicyholder = entity.GetValue<string>("PERelationshipToThePolicyholder");
            var KYCPoliticallyExposedPerson = entity.GetValue<string>("KYCPoliticallyExposedPerson");
            var KYCPoliticallyExposedPersonDuration = entity.GetValue<string>("KYCPoliticallyExposedPersonDuration");
            var KYCPoliticallyExposedPersonCountry = entity.GetValue<string>("KYCPoliticallyExposedPersonCountry");
            var KYCPoliticallyExposedPersonOrganisation = entity.GetValue<string>("KYCPoliticallyExposedPersonOrganisation");
            var KYCPoliticallyExposedPersonFirstName = entity.GetValue<string>("KYCPoliticallyExposedPersonFirstName");
            var KYCPoliticallyExposedPersondateOfBirth = entity.GetValue<DateTime>("KYCPoliticallyExposedPersondateOfBirth");
            var KYCPoliticallyExposedPersonNationality = entity.GetValue<string>("KYCPoliticallyExposedPersonNationality");
            var KYCPoliticallyExposedPersonRelationship = entity.GetValue<string>("KYCPoliticallyExposedPersonRelationship");
            // Each company field has its own copy of the same role condition. A field can be moved
            // or given a different condition without touching the others.
            if (IsPolicyholder || IsBeneficialOwner)
            {
                // This is the standard string test used throughout: null, empty, or rejected by
                // IsTextLengthValid each count as a failure. The failure carries the entity key as
                // its property name. Because every message is the same text, that name is the only
                // thing that tells callers which field failed.
                if (string.IsNullOrEmpty(CompanyActivityActivity) || !CompanyActivityActivity.IsTextLengthValid())
                    validationFailures.Add(new ValidationFailure("CompanyActivityActivity", "Validation failed."));
            }
            if (IsPolicyholder || IsBeneficialOwner)
            {
                if (string.IsNullOrEmpty(CompanyActivityTurnover) || !CompanyActivityTurnover.IsTextLengthValid())
                    validationFailures.Add(new ValidationFailure("CompanyActivityTurnover", "Validation failed."));
            }
            if (IsPolicyholder || IsBeneficialOwner)
            {
                if (string.IsNullOrEmpty(CompanyActivityNumberOfEmployees) || !CompanyActivityNumberOfEmployees.IsTextLengthValid())
                    validationFailures.Add(new ValidationFailure("CompanyActivityNumberOfEmployees", "Validation failed."));
            }
            if (IsPolicyholder || IsBeneficialOwner)
            {
                if (string.IsNullOrEmpty(CompanyActivityPrincipalShareholders) || !CompanyActivityPrincipalShareholders.IsTextLengthValid())
                    validationFailures.Add(new ValidationFailure("CompanyActivityPrincipalShareholders", "Validation failed."));
            }
            // The estimated total is required for every entity, whatever the role flags say.
            if (string.IsNullOrEmpty(PEEstimatedTotalPropertyAssets) || !PEEstimatedTotalPropertyAssets.IsTextLengthValid())
                validationFailures.Add(new ValidationFailure("PEEstimatedTotalPropertyAssets", "Validation failed."));
            // Each percentage in the asset breakdown is required only when its own flag is true.
            // If the real-estate flag is false, an empty real-estate percentage passes.
            if (IsPERealStatePercentage)
            {
                if (string.IsNullOrEmpty(PERealStatePercentage) || !PERealStatePercentage.IsTextLengthValid())
                    validationFailures.Add(new ValidationFailure("PERealStatePercentage", "Validation failed."));
            }
            if (IsPEFixedAssetsPercentage)
            {
                if (string.IsNullOrEmpty(PEFixedAssetsPercentage) || !PEFixedAssetsPercentage.IsTextLengthValid())
                    validationFailures.Add(new ValidationFailure("PEFixedAssetsPercentage", "Validation failed."));
            }
            if (IsPEFinancialAssetsPercentage)
            {
                if (string.IsNullOrEmpty(PEFinancialAssetsPercentage) || !PEFinancialAssetsPercentage.IsTextLengthValid())
                    validationFailures.Add(new ValidationFailure("PEFinancialAssetsPercentage", "Validation failed."));
            }
            if (IsPELiquiditiesPercentage)
            {
                if (string.IsNullOrEmpty(PELiquiditiesPercentage) || !PELiquiditiesPercentage.IsTextLengthValid())
                    validationFailures.Add(new ValidationFailure("PELiquiditiesPercentage", "Validation failed."));
            }
            // The IsPEOthersPercentageValue flag controls two fields, this one and
            // PEOthersPercentage below. Setting that single flag makes both of them required.
            if (IsPEOthersPercentageValue)
            {
                if (string.IsNullOrEmpty(PEOthersPercentageValue) || !PEOthersPercentageValue.IsTextLengthValid())
                    validationFailures.Add(new ValidationFailure("PEOthersPercentageValue", "Validation failed."));
            }
            if (IsPEOthersPercentageValue)
            {
                if (string.IsNullOrEmpty(PEOthersPercentage) || !PEOthersPercentage.IsTextLengthValid())
                    validationFailures.Add(new ValidationFailure("PEOthersPercentage", "Validation failed."));
            }
            // The income bracket is always required. The check that follows also reads it to
            // decide whether an exact amount is needed.
            if (string.IsNullOrEmpty(PEApproximateNetAnnualGlobalIncome) || !PEApproximateNetAnnualGlobalIncome.IsTextLengthValid())
                validationFailures.Add(new ValidationFailure("PEApproximateNetAnnualGlobalIncome", "Validation failed."));
            // Only an exact, case-sensitive match with this code makes the amount required. For
            // example, "EUR_GREATER_THAN_150000" with an empty amount adds a failure for
            // PEApproximateNetAnnualGlobalIncomeAmount. Any other bracket, including null, skips
            // the amount.
            if (PEApproximateNetAnnualGlobalIncome == "EUR_GREATER_THAN_150000")
            {
                if (string.IsNullOrEmpty(PEApproximateNetAnnualGlobalIncomeAmount) || !PEApproximateNetAnnualGlobalIncomeAmount.IsTextLengthValid())
                    validationFailures.Add(new ValidationFailure("PEApproximateNetAnnualGlobalIncomeAmount", "Validation failed."));
            }
            // The country of fund origin is required unconditionally, like the income bracket.
            if (string.IsNullOrEmpty(PECountryOfFundOrigin) || !PECountryOfFundOrigin.IsTextLengthValid())
                validationFailures.Add(new ValidationFailure("PECountryOfFundOrigin", "Validation failed."));
            // The source-of-funds flags are independent, so several may be true at once. Each true
            // flag requires its own value field.
            if (PEOperationalActivities)
            {
                if (string.IsNullOrEmpty(PEOperationalActivitiesValue) || !PEOperationalActivitiesValue.IsTextLengthValid())
                    validationFailures.Add(new ValidationFailure("PEOperationalActivitiesValue", "Validation failed."));
            }
            if (PECapitalContributions)
            {
                if (string.IsNullOrEmpty(PECapitalContributionsValue) || !PECapitalContributionsValue.IsTextLengthValid())
                    validationFailures.Add(new ValidationFailure("PECapitalContributionsValue", "Validation failed."));
            }
            if (PEPassiveActivities)
            {
                if (string.IsNullOrEmpty(PEPassiveActivitiesValue) || !PEPassiveActivitiesValue.IsTextLengthValid())
                    validationFailures.Add(new ValidationFailure("PEPassiveActivitiesValue", "Validation failed."));
            }
            if (PEEconomicFundOther)
            {
                if (string.IsNullOrEmpty(PEEconomicFundOtherValue) || !PEEconomicFundOtherValue.IsTextLengthValid())
                    validationFailures.Add(new ValidationFailure("PEEconomicFundOtherValue", "Validation failed."));
            }
            // When the bank-transfer flag is set, three fields are required: the bank's name and
            // country, the transfer's name and country, and the account holder type.
            if (PEbankTransfer)
            {
                if (string.IsNullOrEmpty(PENameAndCountryOfEstablishmentOfBank) || !PENameAndCountryOfEstablishmentOfBank.IsTextLengthValid())
                    validationFailures.Add(new ValidationFailure("PENameAndCountryOfEstablishmentOfBank", "Validation failed."));
            }
            if (PEbankTransfer)
            {
                if (string.IsNullOrEmpty(PENameAndCountryOfEstablishmentForBankTransfer) || !PENameAndCountryOfEstablishmentForBankTransfer.IsTextLengthValid())
                    validationFailures.Add(new ValidationFailure("PENameAndCountryOfEstablishmentForBankTransfer", "Validation failed."));
            }
            if (PEbankTransfer)
            {
                if (string.IsNullOrEmpty(PEAccountHolderType) || !PEAccountHolderType.IsTextLengthValid())
                    validationFailures.Add(new ValidationFailure("PEAccountHolderType", "Validation failed."));
            }
            // The third-party holder details are required only when a bank transfer is flagged and
            // the holder type equals "MutualAccount", compared exactly and case-sensitively. If
            // the holder type is empty, the check above adds a failure, and these seven checks are
            // all skipped.
            if (PEbankTransfer && (PEbankTransfer && PEAccountHolderType == "MutualAccount"))
            {
                if (string.IsNullOrEmpty(PEsurnamesCorporateNameOther) || !PEsurnamesCorporateNameOther.IsTextLengthValid())
                    validationFailures.Add(new ValidationFailure("PEsurnamesCorporateNameOther", "Validation failed."));
            }
            if (PEbankTransfer && (PEbankTransfer && PEAccountHolderType == "MutualAccount"))
            {
                if (string.IsNullOrEmpty(PEfirstNameOther) || !PEfirstNameOther.IsTextLengthValid())
                    validationFailures.Add(new ValidationFailure("PEfirstNameOther", "Validation failed."));
            }
            if (PEbankTransfer && (PEbankTransfer && PEAccountHolderType == "MutualAccount"))
            {
                // The date is required only as a valid date under IsValidDate. No string or length
                // test applies to it.
                if (!PEDateOfBirthOrIncorporationOther.IsValidDate())
                    validationFailures.Add(new ValidationFailure("PEDateOfBirthOrIncorporationOther", "Validation failed."));
            }
            if (PEbankTransfer && (PEbankTransfer && PEAccountHolderType == "MutualAccount"))
            {
                if (string.IsNullOrEmpty(PEStreetNameOrNumberOther) || !PEStreetNameOrNumberOther.IsTextLengthValid())
                    validationFailures.Add(new ValidationFailure("PEStreetNameOrNumberOther", "Validation failed."));
            }
            if (PEbankTransfer && (PEbankTransfer && PEAccountHolderType == "MutualAccount"))
            {
                if (string.IsNullOrEmpty(PEPostCodeAndTownOther) || !PEPostCodeAndTownOther.IsTextLengthValid())
                    validationFailures.Add(new ValidationFailure("PEPostCodeAndTownOther", "Validation failed."));
            }
            if (PEbankTransfer && (PEbankTransfer && PEAccountHolderType == "MutualAccount"))
            {
                if (string.IsNullOrEmpty(PEcountryOther) || !PEcountryOther.IsTextLengthValid())
                    validationFailures.Add(new ValidationFailure("PEcountryOther", "Validation failed."));
            }
            if (PEbankTransfer && (PEbankTransfer && PEAccountHolderType == "MutualAccount"))
            {
                if (string.IsNullOrEmpty(PERelationshipToThePolicyholder) || !PERelationshipToThePolicyholder.IsTextLengthValid())
                    validationFailures.Add(new ValidationFailure("PERelationshipToThePolicyholder", "Validation failed."));
            }
            // The politically-exposed-person answer is always required. The next checks compare it
            // against the codes "NO" and "YES_RELATIVE".
            if (string.IsNullOrEmpty(KYCPoliticallyExposedPerson) || !KYCPoliticallyExposedPerson.IsTextLengthValid())
                validationFailures.Add(new ValidationFailure("KYCPoliticallyExposedPerson", "Validation failed."));
            // The condition is written as "not NO", so a null or empty answer also makes the
            // duration, country and organisation required. For example, an empty answer with those
            // three also empty yields four failures: the answer itself plus its three dependent
            // fields.
            if (KYCPoliticallyExposedPerson != "NO")
            {
                if (string.IsNullOrEmpty(KYCPoliticallyExposedPersonDuration) || !KYCPoliticallyExposedPersonDuration.IsTextLengthValid())
                    validationFailures.Add(new ValidationFailure("KYCPoliticallyExposedPersonDuration", "Validation failed."));
            }
            if (KYCPoliticallyExposedPerson != "NO")
            {
                if (string.IsNullOrEmpty(KYCPoliticallyExposedPersonCountry) || !KYCPoliticallyExposedPersonCountry.IsTextLengthValid())
                    validationFailures.Add(new ValidationFailure("KYCPoliticallyExposedPersonCountry", "Validation failed."));
            }
            if (KYCPoliticallyExposedPerson != "NO")
            {
                if (string.IsNullOrEmpty(KYCPoliticallyExposedPersonOrganisation) || !KYCPoliticallyExposedPersonOrganisation.IsTextLengthValid())
                    validationFailures.Add(new ValidationFailure("KYCPoliticallyExposedPersonOrganisation", "Validation failed."));
            }
            // Only the exact code "YES_RELATIVE" requires the relative's own details. Any other
            // non-"NO" answer requires just the three fields above.
            if (KYCPoliticallyExposedPerson == "YES_RELATIVE")
            {
                if (string.IsNullOrEmpty(KYCPoliticallyExposedPersonFirstName) || !KYCPoliticallyExposedPersonFirstName.IsTextLengthValid())
                    validationFailures.Add(new ValidationFailure("KYCPoliticallyExposedPersonFirstName", "Validation failed."));
            }
            if (KYCPoliticallyExposedPerson == "YES_RELATIVE")
            {
                // This date uses the same IsValidDate rule as the mutual-account holder's date,
                // and like it has no null or empty test.
                if (!KYCPoliticallyExposedPersondateOfBirth.IsValidDate())
                    validationFailures.Add(new ValidationFailure("KYCPoliticallyExposedPersondateOfBirth", "Validation failed."));
            }
            if (KYCPoliticallyExposedPerson == "YES_RELATIVE")
            {
                if (string.IsNullOrEmpty(KYCPoliticallyExposedPersonNationality) || !KYCPoliticallyExposedPersonNationality.IsTextLengthValid())
                    validationFailures.Add(new ValidationFailure("KYCPoliticallyExposedPersonNationality", "Validation failed."));
            }
            if (KYCPoliticallyExposedPerson == "YES_RELATIVE")
            {
                if (string.IsNullOrEmpty(KYCPoliticallyExposedPersonRelationship) || !KYCPoliticallyExposedPersonRelationship.IsTextLengthValid())
                    validationFailures.Add(new ValidationFailure("KYCPoliticallyExposedPersonRelationship", "Validation failed."));
            }
            // The result wraps the collected list. Callers learn of success only from that list
            // being empty, and no exception is thrown for failing fields.
            return new ValidationResult(validationFailures);
        }
    }
}
