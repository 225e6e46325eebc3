/*
 * Checks the know-your-customer answers for the first policyholder on an entity and collects every
 * broken rule rather than stopping at the first. IsSatisfiedby reads all values from the entity
 * through JsonHelpers.GetValue as string, bool or DateTime. It then tests them section by section:
 * occupation and employer details, spouse occupation, estimated property and asset mix, net annual
 * income, donations, origin of funds, and the nature of savings. Many fields are conditional, so a
 * flag or an enumerated answer decides whether a dependent text, date or percentage is required at
 * all. Each failure is keyed by its field name, and the list becomes the returned
 * ValidationResult.
 */
using FluentValidation.Results;
using Selise.Ecap.Entity;
using Selise.Ecap.TagValidator;
using System;
using System.Collections.Generic;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators.TagBasedValidators.PRIVALIO
{
    /// <summary>
    /// Holds no fields; all state lives in locals of IsSatisfiedby, so one instance can be reused
    /// across entities.
    /// </summary>
    public class SwAppProcessKycPolicyholderTagValidator : ITagSpecificValidator
    {
        /// <summary>
        /// Runs every section unconditionally and in sequence; a failure in one section never
        /// suppresses the checks in another.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            var failures = new List<ValidationFailure>();
            var KYCPolicyholderOneOccupation = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderOneOccupation");
            var KYCPolicyholderOneOccupationOther = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderOneOccupationOther");
            // Dates are read as DateTime and judged only by ValidatorHelpers.IsValidDateTime; no
            // rule here compares one date with another or with the current time.
            var KYCPolicyholderOneIncorporationDateOfBirth = JsonHelpers.GetValue<DateTime>(entity, "KYCPolicyholderOneIncorporationDateOfBirth");
            var KYCPolicyholderOneOccupationDescription = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderOneOccupationDescription");
            var KYCPolicyholderOneEmployeeOrCompanyName = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderOneEmployeeOrCompanyName");
            var KYCPolicyholderOneCompanySectorOrActivity = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderOneCompanySectorOrActivity");
            var KYCPolicyholderOneCompanyStreetNameAndNumber = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderOneCompanyStreetNameAndNumber");
            var KYCPolicyholderOneCompanyPostcodeAndTownOrCity = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderOneCompanyPostcodeAndTownOrCity");
            var KYCPolicyholderOneCompanyCountry = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderOneCompanyCountry");
            // This flag gates the spouse-occupation check below in the inverted sense: the text is
            // required when the flag is false.
            var IsFirstPolicyholderSpouseOccupationApplicable = JsonHelpers.GetValue<bool>(entity, "IsFirstPolicyholderSpouseOccupationApplicable");
            var KYCPolicyholderOneSpouseOrPartnerOccupation = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderOneSpouseOrPartnerOccupation");
            var KYCPolicyholderOneEstimatedTotalProperty = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderOneEstimatedTotalProperty");
            var KYCPolicyholderOneEstimatedTotalPropertyPersonally = JsonHelpers.GetValue<bool>(entity, "KYCPolicyholderOneEstimatedTotalPropertyPersonally");
            var KYCPolicyholderOneEstimatedTotalPropertyFamily = JsonHelpers.GetValue<bool>(entity, "KYCPolicyholderOneEstimatedTotalPropertyFamily");
            var KYCPolicyholderOneEstimatedTotalPropertyCompany = JsonHelpers.GetValue<bool>(entity, "KYCPolicyholderOneEstimatedTotalPropertyCompany");
            var IsKYCPolicyholderOneAssetsRealEstate = JsonHelpers.GetValue<bool>(entity, "IsKYCPolicyholderOneAssetsRealEstate");
            var KYCPolicyholderOneAssetsRealEstatePercentage = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderOneAssetsRealEstatePercentage");
            var IsKYCPolicyholderOneAssetsSecurities = JsonHelpers.GetValue<bool>(entity, "IsKYCPolicyholderOneAssetsSecurities");
            var KYCPolicyholderOneAssetsSecuritiesPercentage = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderOneAssetsSecuritiesPercentage");
            var IsKYCPolicyholderOneAssetsOther = JsonHelpers.GetValue<bool>(entity, "IsKYCPolicyholderOneAssetsOther");
            var KYCPolicyholderOneAssetsOtherDescription = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderOneAssetsOtherDescription");
            var KYCPolicyholderOneAssetsOtherPercentage = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderOneAssetsOtherPercentage");
            var KYCPolicyholderOneNetAnnualIncome = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderOneNetAnnualIncome");
            var KYCPolicyholderOneNetAnnualIncomeAmount = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderOneNetAnnualIncomeAmount");
            var KYCPolicyholderOneDonationOrGift = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderOneDonationOrGift");
            var KYCPolicyholderOneDonationOrGiftDate = JsonHelpers.GetValue<DateTime>(entity, "KYCPolicyholderOneDonationOrGiftDate");
            var KYCPolicyholderOneNatureOfTheTransaction = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderOneNatureOfTheTransaction");
            var KYCPolicyholderOneRelationWithDonar = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderOneRelationWithDonar");
            var KYCPolicyholderOneFundsGeographicOrigin = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderOneFundsGeographicOrigin");
            var IsKYCPolicyholderOneFEOSavings = JsonHelpers.GetValue<bool>(entity, "IsKYCPolicyholderOneFEOSavings");
            var IsKYCPolicyholderOneFEOProfessionalOrigin = JsonHelpers.GetValue<bool>(entity, "IsKYCPolicyholderOneFEOProfessionalOrigin");
            var KYCPolicyholderOneFEOProfessionalOriginName = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderOneFEOProfessionalOriginName");
            var IsKYCPolicyholderOneFEOFamilyOrigin = JsonHelpers.GetValue<bool>(entity, "IsKYCPolicyholderOneFEOFamilyOrigin");
            var KYCPolicyholderOneFEOFamilyOriginName = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderOneFEOFamilyOriginName");
            var IsKYCPolicyholderOneFEOOther = JsonHelpers.GetValue<bool>(entity, "IsKYCPolicyholderOneFEOOther");
            var KYCPolicyholderOneFEOOtherName = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderOneFEOOtherName");
            var KYCPolicyholderNatureOfTheSavingValue = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderNatureOfTheSavingValue");
            var IsKYCPolicyholderOneSavingsNatureInheritance = JsonHelpers.GetValue<bool>(entity, "IsKYCPolicyholderOneSavingsNatureInheritance");
            var KYCPolicyholderOneNatureOfTheInheritance = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderOneNatureOfTheInheritance");
            var KYCPolicyholderOneDateOfDeath = JsonHelpers.GetValue<DateTime>(entity, "KYCPolicyholderOneDateOfDeath");
            var KYCPolicyholderOneInheritanceAmount = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderOneInheritanceAmount");
            var KYCPolicyholderOneInheritanceCurrency = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderOneInheritanceCurrency");
            var KYCPolicyholderOneRelationshipToDeceased = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderOneRelationshipToDeceased");
            var IsKYCPolicyholderOneSavingsNatureSpeculativeGains = JsonHelpers.GetValue<bool>(entity, "IsKYCPolicyholderOneSavingsNatureSpeculativeGains");
            var KYCPolicyholderOneDateOfTransaction = JsonHelpers.GetValue<DateTime>(entity, "KYCPolicyholderOneDateOfTransaction");
            var KYCPolicyholderOneSpeculativeGainsransaction = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderOneSpeculativeGainsransaction");
            var IsKYCPolicyholderOneSavingsNatureOther = JsonHelpers.GetValue<bool>(entity, "IsKYCPolicyholderOneSavingsNatureOther");
            var KYCPolicyholderOneSavingsNatureOtherName = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderOneSavingsNatureOtherName");
            
            // The allowed-value lists are compared with List<string>.Contains, which is
            // case-sensitive, so each list must use exactly the casing of the stored answers.
            var allowedAssetTypesValues = new List<string> { "YES", "NO" };
            var allowedDetailsforassetsform = new List<string> { "Yes", "No" };
            var allowedDetailsforinheritanceform = new List<string> { "yes", "no" };
            var KYCPolicyholderOneOccupationAllowedValues = new List<string> { "EMPLOYEE", "MANAGER", "EXECUTIVE", "UNEMPLOYED", "CIVIL", "LIBERAL", "RETIRED", "INDEPENDENT_OR_TRADER", "OTHER", "NATURAL_PERSON", "LEGAL_PERSON" };
            var KYCPolicyholderOneEstimatedTotalPropertyAllowedValues = new List<string> { "EURO", "USD", "CHF", "OTHER" };
            // The middle two income bands contain an en dash between the amounts. A stored value
            // written with an ordinary hyphen does not match and is reported as a failure.
            var KYCPolicyholderOneNetAnnualIncomeAllowedValues = new List<string> { "EUR_LESS_THAN_EQ_50000", "EUR_50000–100000", "EUR_100000–150000", "EUR_GREATER_THAN_150000" };

            // An occupation outside the list, including a null value, fails; OTHER is accepted
            // here and then requires the free-text occupation below.
            if (!KYCPolicyholderOneOccupationAllowedValues.Contains(KYCPolicyholderOneOccupation))
            {
                failures.Add(new ValidationFailure("KYCPolicyholderOneOccupation", "Validation failed."));
            }

            if (KYCPolicyholderOneOccupation == "OTHER")
            {
                // Free-text fields in this method share one rule: they are rejected when null or
                // empty, or when IsTextLengthValid returns false.
                if (string.IsNullOrEmpty(KYCPolicyholderOneOccupationOther) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderOneOccupationOther))
                {
                    failures.Add(new ValidationFailure("KYCPolicyholderOneOccupationOther", "Validation failed."));
                }
            }

            // The date of birth or incorporation is required whatever occupation was chosen.
            if (!ValidatorHelpers.IsValidDateTime(KYCPolicyholderOneIncorporationDateOfBirth))
            {
                failures.Add(new ValidationFailure("KYCPolicyholderOneIncorporationDateOfBirth", "Validation failed."));
            }
            // From here through the company country, every text field is mandatory for any
            // occupation, including UNEMPLOYED or RETIRED, because none of these checks is gated
            // by the occupation answer.
            if (string.IsNullOrEmpty(KYCPolicyholderOneOccupationDescription) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderOneOccupationDescription))
            {
                failures.Add(new ValidationFailure("KYCPolicyholderOneOccupationDescription", "Validation failed."));
            }
            if (string.IsNullOrEmpty(KYCPolicyholderOneEmployeeOrCompanyName) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderOneEmployeeOrCompanyName))
            {
                failures.Add(new ValidationFailure("KYCPolicyholderOneEmployeeOrCompanyName", "Validation failed."));
            }
            if (string.IsNullOrEmpty(KYCPolicyholderOneCompanySectorOrActivity) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderOneCompanySectorOrActivity))
            {
                failures.Add(new ValidationFailure("KYCPolicyholderOneCompanySectorOrActivity", "Validation failed."));
            }
            if (string.IsNullOrEmpty(KYCPolicyholderOneCompanyStreetNameAndNumber) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderOneCompanyStreetNameAndNumber))
            {
                failures.Add(new ValidationFailure("KYCPolicyholderOneCompanyStreetNameAndNumber", "Validation failed."));
            }
            if (string.IsNullOrEmpty(KYCPolicyholderOneCompanyPostcodeAndTownOrCity) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderOneCompanyPostcodeAndTownOrCity))
            {
                failures.Add(new ValidationFailure("KYCPolicyholderOneCompanyPostcodeAndTownOrCity", "Validation failed."));
            }
            if (string.IsNullOrEmpty(KYCPolicyholderOneCompanyCountry) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderOneCompanyCountry))
            {
                failures.Add(new ValidationFailure("KYCPolicyholderOneCompanyCountry", "Validation failed."));
            }
            // With the flag false, the spouse or partner occupation must be present; with it true,
            // the field is skipped. For example, a false flag with an empty occupation adds a
            // failure, while a true flag with the same empty value passes.
            if (IsFirstPolicyholderSpouseOccupationApplicable != true)
            {
                if (string.IsNullOrEmpty(KYCPolicyholderOneSpouseOrPartnerOccupation) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderOneSpouseOrPartnerOccupation))
                {
                    failures.Add(new ValidationFailure("KYCPolicyholderOneSpouseOrPartnerOccupation", "Validation failed."));
                }
            }

            // The estimated total property must be one of the four currency codes; no amount is
            // read for it.
            if (!KYCPolicyholderOneEstimatedTotalPropertyAllowedValues.Contains(KYCPolicyholderOneEstimatedTotalProperty))
            {
                failures.Add(new ValidationFailure("KYCPolicyholderOneEstimatedTotalProperty", "Validation failed."));
            }

            // Each ticked asset type needs a percentage that parses as an int from 0 to 100
            // inclusive: "40" passes, "-5" and "101" fail the bounds, and "40.5" or "forty" fail
            // int.TryParse. Because of the short-circuit order, the bounds are compared only after
            // TryParse has succeeded.
            if (IsKYCPolicyholderOneAssetsRealEstate == true)
            {
                if (string.IsNullOrEmpty(KYCPolicyholderOneAssetsRealEstatePercentage) || !int.TryParse(KYCPolicyholderOneAssetsRealEstatePercentage, out var realEstatePercentage) || realEstatePercentage > 100 || realEstatePercentage < 0)
                {
                    failures.Add(new ValidationFailure("KYCPolicyholderOneAssetsRealEstatePercentage", "Validation failed."));
                }
            }

            // Securities use the same percentage rule. Unlike the investment-strategy ranges,
            // percentages of different asset types are not summed or compared here.
            if (IsKYCPolicyholderOneAssetsSecurities == true)
            {
                if (string.IsNullOrEmpty(KYCPolicyholderOneAssetsSecuritiesPercentage) || !int.TryParse(KYCPolicyholderOneAssetsSecuritiesPercentage, out var securitiesPercentage) || securitiesPercentage > 100 || securitiesPercentage < 0)
                {
                    failures.Add(new ValidationFailure("KYCPolicyholderOneAssetsSecuritiesPercentage", "Validation failed."));
                }
            }

            // The other asset type needs both a description and a percentage, and both checks run
            // whenever the flag is true, each reporting its own failure.
            if (IsKYCPolicyholderOneAssetsOther == true)
            {
                if (string.IsNullOrEmpty(KYCPolicyholderOneAssetsOtherDescription) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderOneAssetsOtherDescription))
                {
                    failures.Add(new ValidationFailure("KYCPolicyholderOneAssetsOtherDescription", "Validation failed."));
                }
                if (IsKYCPolicyholderOneAssetsOther == true)
                {
                    if (string.IsNullOrEmpty(KYCPolicyholderOneAssetsOtherPercentage) || !int.TryParse(KYCPolicyholderOneAssetsOtherPercentage, out var otherPercentage) || otherPercentage > 100 || otherPercentage < 0)
                    {
                        failures.Add(new ValidationFailure("KYCPolicyholderOneAssetsOtherPercentage", "Validation failed."));
                    }
                }
            }

            // A missing income band fails here, just as an unmatched spelling does.
            if (!KYCPolicyholderOneNetAnnualIncomeAllowedValues.Contains(KYCPolicyholderOneNetAnnualIncome))
            {
                failures.Add(new ValidationFailure("KYCPolicyholderOneNetAnnualIncome", "Validation failed."));
            }
            // Only the highest income band asks for an exact figure, checked with
            // IsNumberLengthValid; the lower bands leave the amount field unchecked.
            if (KYCPolicyholderOneNetAnnualIncome == "EUR_GREATER_THAN_150000")
            {
                if (string.IsNullOrEmpty(KYCPolicyholderOneNetAnnualIncomeAmount) || !ValidatorHelpers.IsNumberLengthValid(KYCPolicyholderOneNetAnnualIncomeAmount))
                {
                    failures.Add(new ValidationFailure("KYCPolicyholderOneNetAnnualIncomeAmount", "Validation failed."));
                }
            }


            // Donation or gift uses the upper-case YES/NO list. YES makes the date, the nature of
            // the transaction and the relation to the donor mandatory, while NO skips all three.
            if (!allowedAssetTypesValues.Contains(KYCPolicyholderOneDonationOrGift))
            {
                failures.Add(new ValidationFailure("KYCPolicyholderOneDonationOrGift", "Validation failed."));
            }
            if (KYCPolicyholderOneDonationOrGift == "YES")
            {
                if (!ValidatorHelpers.IsValidDateTime(KYCPolicyholderOneDonationOrGiftDate))
                {
                    failures.Add(new ValidationFailure("KYCPolicyholderOneDonationOrGiftDate", "Validation failed."));
                }
                if (string.IsNullOrEmpty(KYCPolicyholderOneNatureOfTheTransaction) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderOneNatureOfTheTransaction))
                {
                    failures.Add(new ValidationFailure("KYCPolicyholderOneNatureOfTheTransaction", "Validation failed."));
                }
                if (string.IsNullOrEmpty(KYCPolicyholderOneRelationWithDonar) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderOneRelationWithDonar))
                {
                    failures.Add(new ValidationFailure("KYCPolicyholderOneRelationWithDonar", "Validation failed."));
                }
            }
            // The geographic origin of funds is required for every entity.
            if (string.IsNullOrEmpty(KYCPolicyholderOneFundsGeographicOrigin) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderOneFundsGeographicOrigin))
            {
                failures.Add(new ValidationFailure("KYCPolicyholderOneFundsGeographicOrigin", "Validation failed."));
            }

            // Professional, family and other origin names are required only when the savings flag
            // and the matching origin flag are both true; a set origin flag with savings false
            // adds no failure.
            if (IsKYCPolicyholderOneFEOSavings && IsKYCPolicyholderOneFEOProfessionalOrigin)
            {
                if (string.IsNullOrEmpty(KYCPolicyholderOneFEOProfessionalOriginName) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderOneFEOProfessionalOriginName))
                {
                    failures.Add(new ValidationFailure("KYCPolicyholderOneFEOProfessionalOriginName", "Validation failed."));
                }
            }
            if (IsKYCPolicyholderOneFEOSavings && IsKYCPolicyholderOneFEOFamilyOrigin)
            {
                if (string.IsNullOrEmpty(KYCPolicyholderOneFEOFamilyOriginName) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderOneFEOFamilyOriginName))
                {
                    failures.Add(new ValidationFailure("KYCPolicyholderOneFEOFamilyOriginName", "Validation failed."));
                }
            }
            if (IsKYCPolicyholderOneFEOSavings && IsKYCPolicyholderOneFEOOther)
            {
                if (string.IsNullOrEmpty(KYCPolicyholderOneFEOOtherName) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderOneFEOOtherName))
                {
                    failures.Add(new ValidationFailure("KYCPolicyholderOneFEOOtherName", "Validation failed."));
                }
            }
            // With savings set, the nature-of-saving text is also required, whichever origin flags
            // are set.
            if (IsKYCPolicyholderOneFEOSavings)
            {
                if (string.IsNullOrEmpty(KYCPolicyholderNatureOfTheSavingValue) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderNatureOfTheSavingValue))
                {
                    failures.Add(new ValidationFailure("KYCPolicyholderNatureOfTheSavingValue", "Validation failed."));
                }
            }


            // The savings-nature flags below are not gated by the savings flag, and each is
            // checked on its own. Inheritance requires the nature, the date of death, the amount,
            // the currency and the relationship.
            if (IsKYCPolicyholderOneSavingsNatureInheritance)
            {
                if (string.IsNullOrEmpty(KYCPolicyholderOneNatureOfTheInheritance) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderOneNatureOfTheInheritance))
                {
                    failures.Add(new ValidationFailure("KYCPolicyholderOneNatureOfTheInheritance", "Validation failed."));
                }
                if (!ValidatorHelpers.IsValidDateTime(KYCPolicyholderOneDateOfDeath))
                {
                    failures.Add(new ValidationFailure("KYCPolicyholderOneDateOfDeath", "Validation failed."));
                }
                // The amount must pass IsNumberLengthValid, then parse as an int and be zero or
                // more. "25000" passes and "-1" fails the sign check. "3000000000" and "2500.50"
                // fail int.TryParse, because the first exceeds the int range and the second is not
                // a whole number, even when the length check passed.
                if (string.IsNullOrEmpty(KYCPolicyholderOneInheritanceAmount) || !ValidatorHelpers.IsNumberLengthValid(KYCPolicyholderOneInheritanceAmount)|| !int.TryParse(KYCPolicyholderOneInheritanceAmount, out var inheritanceAmount) || inheritanceAmount < 0)
                {
                    failures.Add(new ValidationFailure("KYCPolicyholderOneInheritanceAmount", "Validation failed."));
                }
                // The currency here is free text checked only for presence and length, unlike the
                // fixed currency list used for estimated property.
                if (string.IsNullOrEmpty(KYCPolicyholderOneInheritanceCurrency) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderOneInheritanceCurrency))
                {
                    failures.Add(new ValidationFailure("KYCPolicyholderOneInheritanceCurrency", "Validation failed."));
                }
                if (string.IsNullOrEmpty(KYCPolicyholderOneRelationshipToDeceased) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderOneRelationshipToDeceased))
                {
                    failures.Add(new ValidationFailure("KYCPolicyholderOneRelationshipToDeceased", "Validation failed."));
                }
            }
            // Speculative gains require a transaction date and a description, and each failure is
            // keyed by the exact field name read above.
            if (IsKYCPolicyholderOneSavingsNatureSpeculativeGains)
            {
                if (!ValidatorHelpers.IsValidDateTime(KYCPolicyholderOneDateOfTransaction))
                {
                    failures.Add(new ValidationFailure("KYCPolicyholderOneDateOfTransaction", "Validation failed."));
                }
                if (string.IsNullOrEmpty(KYCPolicyholderOneSpeculativeGainsransaction) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderOneSpeculativeGainsransaction))
                {
                    failures.Add(new ValidationFailure("KYCPolicyholderOneSpeculativeGainsransaction", "Validation failed."));
                }
            }
            // The other savings nature requires its name text; several savings-nature flags can be
            // true at once, and each adds its own requirements.
            if (IsKYCPolicyholderOneSavingsNatureOther)
            {
                if (string.IsNullOrEmpty(KYCPolicyholderOneSavingsNatureOtherName) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderOneSavingsNatureOtherName))
                {
                    failures.Add(new ValidationFailure("KYCPolicyholderOneSavingsNatureOtherName", "Validation failed."));
                }
            }

            // Returns every collected failure; an empty list means the KYC section passed.
            return new ValidationResult(failures);
        }
    }
}
