/*
 * Validates one entity's stored form answers and returns every rule they break as a
 * FluentValidation result. A single method first reads all values by key through
 * JsonHelpers.GetValue, then runs a long series of independent if-blocks over them, and each block
 * adds at most one failure named after the key it checked. Two boolean flags switch on whole
 * sections for up to four policyholders and four beneficial owners, and chained "YES" answers
 * unlock the later entries in each section. The payment-method and politically-exposed-person
 * checks run whatever those flags hold. Text answers are tested for presence and with
 * ValidatorHelpers.IsTextLengthValid, and dates with ValidatorHelpers.IsValidDate.
 */
using FluentValidation.Results;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.TagValidator;
using System;
using System.Collections.Generic;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators.TagBasedValidators.PRIVALIO
{
	/// <summary>
	/// A tag-specific validator with no fields, so nothing carries over from one call to the next
	/// and calls need no particular order. All of its rules live in the single IsSatisfiedby
	/// override. Adding a form field means two edits: a read near the top of the method and a
	/// matching guarded block further down, with the key written identically in the read, the
	/// condition and the failure.
	/// </summary>
	public class AppProcessPolicyholderEstimatedLuxTagValidator : ITagSpecificValidator
	{
		/// <summary>
		/// Builds its result in two phases. First every value is read from the entity, whether or
		/// not a later block will use it. Then each check is evaluated in source order with no
		/// early return. Because no block stops the ones after it, one call reports all broken
		/// rules together, and failures appear in the list in the same order as the blocks. The
		/// entity is only passed to JsonHelpers.GetValue here and is never assigned to.
		/// </summary>
		public override ValidationResult IsSatisfiedby(EntityBase entity)
		{
			// Collects the failures from every block and is handed to the ValidationResult
			// constructor at the end. In FluentValidation an empty list gives a result whose
			// IsValid is true, so an entity that breaks no rule comes back valid with zero errors.
			// Each block adds at most one entry, and that entry uses the same key string the block
			// read, which lets a caller map every failure back to one stored answer.
			List<ValidationFailure> failures = new List<ValidationFailure>();
			// Master switch for the whole policyholder region. Every block there tests this value
			// first. When it is false, none of the policyholder fields are checked, including the
			// add-another answers, however they are filled in and whatever invalid text they hold.
			var isKYCInformationPolicyholder = JsonHelpers.GetValue<bool>(entity, "KYCInformationPolicyholder");
			// Switch for the beneficial-owner region. It is read separately from the policyholder
			// flag, so one call may validate either section, both or neither. Neither region's
			// conditions look at the other region's values.
			var isKYCInformationBeneficialOwner = JsonHelpers.GetValue<bool>(entity, "KYCInformationBeneficialOwner");
			// Occupation values are later compared with the exact literal "OTHER" using C# string
			// equality, which is ordinal and case-sensitive. A value such as "Other" or "other"
			// therefore does not make the free-text OccupationOther answer required.
			var KYCPolicyholderOneOccupation = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderOneOccupation");
			var KYCPolicyholderOneOccupationOther = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderOneOccupationOther");
			// Dates are read as non-nullable DateTime, so the blocks below cannot test them for
			// null or emptiness the way they test strings. Whether a date passes depends entirely
			// on ValidatorHelpers.IsValidDate applied to whatever value this read produces.
			var KYCPolicyholderOneIncorporationDateOfBirth = JsonHelpers.GetValue<DateTime>(entity, "KYCPolicyholderOneIncorporationDateOfBirth");
			var KYCPolicyholderOneOccupationDescription = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderOneOccupationDescription");
			var KYCPolicyholderOneEmployeeOrCompanyName = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderOneEmployeeOrCompanyName");
			var KYCPolicyholderOneCompanySectorOrActivity = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderOneCompanySectorOrActivity");
			var KYCPolicyholderOneCompanyStreetNameAndNumber = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderOneCompanyStreetNameAndNumber");
			var KYCPolicyholderOneCompanyPostcodeAndTownOrCity = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderOneCompanyPostcodeAndTownOrCity");
			var KYCPolicyholderOneCompanyCountry = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderOneCompanyCountry");
			var KYCPolicyholderOneSpouseOrPartnerOccupation = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderOneSpouseOrPartnerOccupation");
			// Amounts, percentages and property estimates are all read as strings. No block in
			// this method parses them as numbers or compares them with one another. Any numeric
			// rule would have to come from ValidatorHelpers.IsTextLengthValid, which these checks
			// are limited to.
			var KYCPolicyholderOneEstimatedTotalProperty = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderOneEstimatedTotalProperty");
			// Boolean answers are stored under keys that start with "Is", while the local variable
			// names drop that prefix. When adding or renaming a field, match the key string rather
			// than the variable name, because only the key decides which stored value is read.
			var KYCPolicyholderOneAssetsRealEstate = JsonHelpers.GetValue<bool>(entity, "IsKYCPolicyholderOneAssetsRealEstate");
			var KYCPolicyholderOneAssetsRealEstatePercentage = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderOneAssetsRealEstatePercentage");
			var KYCPolicyholderOneAssetsSecurities = JsonHelpers.GetValue<bool>(entity, "IsKYCPolicyholderOneAssetsSecurities");
			var KYCPolicyholderOneAssetsSecuritiesPercentage = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderOneAssetsSecuritiesPercentage");
			var KYCPolicyholderOneAssetsInsurance = JsonHelpers.GetValue<bool>(entity, "IsKYCPolicyholderOneAssetsInsurance");
			var KYCPolicyholderOneAssetsInsurancePercentage = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderOneAssetsInsurancePercentage");
			// The variable is named HasAssetsOther, but the key read is
			// IsKYCPolicyholderOneAssetsOther. For this policyholder the flag gates only the
			// other-asset description. The matching percentage is gated by whether the description
			// text is non-empty.
			var KYCPolicyholderOneHasAssetsOther = JsonHelpers.GetValue<bool>(entity, "IsKYCPolicyholderOneAssetsOther");
			var KYCPolicyholderOneAssetsOtherDescription = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderOneAssetsOtherDescription");
			var KYCPolicyholderOneAssetsOtherPercentage = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderOneAssetsOtherPercentage");
			var KYCPolicyholderOneNetAnnualIncome = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderOneNetAnnualIncome");
			var KYCPolicyholderOneNetAnnualIncomeAmount = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderOneNetAnnualIncomeAmount");
			// Read as a string, not a bool. The donation blocks compare it with "YES", so any
			// other value, including null, "NO" or "yes", leaves the donation date, the
			// transaction nature and the donor relation unchecked.
			var KYCPolicyholderOneDonationOrGift = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderOneDonationOrGift");
			var KYCPolicyholderOneDonationOrGiftDate = JsonHelpers.GetValue<DateTime>(entity, "KYCPolicyholderOneDonationOrGiftDate");
			var KYCPolicyholderOneNatureOfTheTransaction = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderOneNatureOfTheTransaction");
			var KYCPolicyholderOneRelationWithDonar = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderOneRelationWithDonar");
			var KYCPolicyholderOneFundsGeographicOrigin = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderOneFundsGeographicOrigin");
			// Acts as a parent flag for the three origin flags read after it. Each origin name is
			// required only when this flag and that origin's own flag are both true. A true origin
			// flag under a false FEOSavings produces no failure at all.
			var KYCPolicyholderOneFEOSavings = JsonHelpers.GetValue<bool>(entity, "IsKYCPolicyholderOneFEOSavings");
			var KYCPolicyholderOneFEOProfessionalOrigin = JsonHelpers.GetValue<bool>(entity, "IsKYCPolicyholderOneFEOProfessionalOrigin");
			var KYCPolicyholderOneFEOProfessionalOriginName = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderOneFEOProfessionalOriginName");
			var KYCPolicyholderOneFEOFamilyOrigin = JsonHelpers.GetValue<bool>(entity, "IsKYCPolicyholderOneFEOFamilyOrigin");
			var KYCPolicyholderOneFEOFamilyOriginName = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderOneFEOFamilyOriginName");
			var KYCPolicyholderOneFEOOther = JsonHelpers.GetValue<bool>(entity, "IsKYCPolicyholderOneFEOOther");
			var KYCPolicyholderOneFEOOtherName = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderOneFEOOtherName");
			// The three savings-nature flags (inheritance, speculative gains and other) do not
			// depend on FEOSavings or on each other. Any combination may be true, and each true
			// flag adds its own group of required answers.
			var KYCPolicyholderOneSavingsNatureInheritance = JsonHelpers.GetValue<bool>(entity, "IsKYCPolicyholderOneSavingsNatureInheritance");
			var KYCPolicyholderOneNatureOfTheInheritance = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderOneNatureOfTheInheritance");
			var KYCPolicyholderOneDateOfDeath = JsonHelpers.GetValue<DateTime>(entity, "KYCPolicyholderOneDateOfDeath");
			var KYCPolicyholderOneInheritanceAmount = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderOneInheritanceAmount");
			var KYCPolicyholderOneInheritanceCurrency = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderOneInheritanceCurrency");
			var KYCPolicyholderOneRelationshipToDeceased = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderOneRelationshipToDeceased");
			var KYCPolicyholderOneSavingsNatureSpeculativeGains = JsonHelpers.GetValue<bool>(entity, "IsKYCPolicyholderOneSavingsNatureSpeculativeGains");
			var KYCPolicyholderOneDateOfTransaction = JsonHelpers.GetValue<DateTime>(entity, "KYCPolicyholderOneDateOfTransaction");
			// The variable, the key string and the failure property name below all use this exact
			// spelling. A rename made in only one of those places would leave them pointing at
			// different keys, so all three must change together.
			var KYCPolicyholderOneSpeculativeGainsransaction = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderOneSpeculativeGainsransaction");
			var KYCPolicyholderOneSavingsNatureOther = JsonHelpers.GetValue<bool>(entity, "IsKYCPolicyholderOneSavingsNatureOther");
			var KYCPolicyholderOneSavingsNatureOtherName = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderOneSavingsNatureOtherName");
			// Answer that unlocks the second policyholder. It is a string, and every
			// second-policyholder block compares it with "YES". The answer itself is required only
			// while the policyholder section flag is true.
			var KYCAddSecondPolicyholder = JsonHelpers.GetValue<string>(entity, "KYCAddSecondPolicyholder");
			// The reads for the second, third and fourth policyholders repeat the first block's
			// key pattern with One replaced by Two, Three and Four. Each position therefore
			// carries the same set of answers, and the rules further down treat them in the same
			// way, apart from the other-asset percentage trigger noted there.
			var KYCPolicyholderTwoOccupation = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderTwoOccupation");
			var KYCPolicyholderTwoOccupationOther = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderTwoOccupationOther");
			var KYCPolicyholderTwoIncorporationDateOfBirth = JsonHelpers.GetValue<DateTime>(entity, "KYCPolicyholderTwoIncorporationDateOfBirth");
			var KYCPolicyholderTwoOccupationDescription = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderTwoOccupationDescription");
			var KYCPolicyholderTwoEmployeeOrCompanyName = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderTwoEmployeeOrCompanyName");
			var KYCPolicyholderTwoCompanySectorOrActivity = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderTwoCompanySectorOrActivity");
			var KYCPolicyholderTwoCompanyStreetNameAndNumber = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderTwoCompanyStreetNameAndNumber");
			var KYCPolicyholderTwoCompanyPostcodeAndTownOrCity = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderTwoCompanyPostcodeAndTownOrCity");
			var KYCPolicyholderTwoCompanyCountry = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderTwoCompanyCountry");
			var KYCPolicyholderTwoSpouseOrPartnerOccupation = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderTwoSpouseOrPartnerOccupation");
			var KYCPolicyholderTwoEstimatedTotalProperty = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderTwoEstimatedTotalProperty");
			var KYCPolicyholderTwoAssetsRealEstate = JsonHelpers.GetValue<bool>(entity, "IsKYCPolicyholderTwoAssetsRealEstate");
			var KYCPolicyholderTwoAssetsRealEstatePercentage = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderTwoAssetsRealEstatePercentage");
			var KYCPolicyholderTwoAssetsSecurities = JsonHelpers.GetValue<bool>(entity, "IsKYCPolicyholderTwoAssetsSecurities");
			var KYCPolicyholderTwoAssetsSecuritiesPercentage = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderTwoAssetsSecuritiesPercentage");
			var KYCPolicyholderTwoAssetsInsurance = JsonHelpers.GetValue<bool>(entity, "IsKYCPolicyholderTwoAssetsInsurance");
			var KYCPolicyholderTwoAssetsInsurancePercentage = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderTwoAssetsInsurancePercentage");
			var KYCPolicyholderTwoHasAssetsOther = JsonHelpers.GetValue<bool>(entity, "IsKYCPolicyholderTwoAssetsOther");
			var KYCPolicyholderTwoAssetsOtherDescription = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderTwoAssetsOtherDescription");
			var KYCPolicyholderTwoAssetsOtherPercentage = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderTwoAssetsOtherPercentage");
			var KYCPolicyholderTwoNetAnnualIncome = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderTwoNetAnnualIncome");
			var KYCPolicyholderTwoNetAnnualIncomeAmount = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderTwoNetAnnualIncomeAmount");
			var KYCPolicyholderTwoDonationOrGift = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderTwoDonationOrGift");
			var KYCPolicyholderTwoDonationOrGiftDate = JsonHelpers.GetValue<DateTime>(entity, "KYCPolicyholderTwoDonationOrGiftDate");
			var KYCPolicyholderTwoNatureOfTheTransaction = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderTwoNatureOfTheTransaction");
			var KYCPolicyholderTwoRelationWithDonar = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderTwoRelationWithDonar");
			var KYCPolicyholderTwoFundsGeographicOrigin = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderTwoFundsGeographicOrigin");
			var KYCPolicyholderTwoFEOSavings = JsonHelpers.GetValue<bool>(entity, "IsKYCPolicyholderTwoFEOSavings");
			var KYCPolicyholderTwoFEOProfessionalOrigin = JsonHelpers.GetValue<bool>(entity, "IsKYCPolicyholderTwoFEOProfessionalOrigin");
			var KYCPolicyholderTwoFEOProfessionalOriginName = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderTwoFEOProfessionalOriginName");
			var KYCPolicyholderTwoFEOFamilyOrigin = JsonHelpers.GetValue<bool>(entity, "IsKYCPolicyholderTwoFEOFamilyOrigin");
			var KYCPolicyholderTwoFEOFamilyOriginName = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderTwoFEOFamilyOriginName");
			var KYCPolicyholderTwoFEOOther = JsonHelpers.GetValue<bool>(entity, "IsKYCPolicyholderTwoFEOOther");
			var KYCPolicyholderTwoFEOOtherName = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderTwoFEOOtherName");
			var KYCPolicyholderTwoSavingsNatureInheritance = JsonHelpers.GetValue<bool>(entity, "IsKYCPolicyholderTwoSavingsNatureInheritance");
			var KYCPolicyholderTwoNatureOfTheInheritance = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderTwoNatureOfTheInheritance");
			var KYCPolicyholderTwoDateOfDeath = JsonHelpers.GetValue<DateTime>(entity, "KYCPolicyholderTwoDateOfDeath");
			var KYCPolicyholderTwoInheritanceAmount = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderTwoInheritanceAmount");
			var KYCPolicyholderTwoInheritanceCurrency = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderTwoInheritanceCurrency");
			var KYCPolicyholderTwoRelationshipToDeceased = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderTwoRelationshipToDeceased");
			var KYCPolicyholderTwoSavingsNatureSpeculativeGains = JsonHelpers.GetValue<bool>(entity, "IsKYCPolicyholderTwoSavingsNatureSpeculativeGains");
			var KYCPolicyholderTwoDateOfTransaction = JsonHelpers.GetValue<DateTime>(entity, "KYCPolicyholderTwoDateOfTransaction");
			var KYCPolicyholderTwoSpeculativeGainsransaction = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderTwoSpeculativeGainsransaction");
			var KYCPolicyholderTwoSavingsNatureOther = JsonHelpers.GetValue<bool>(entity, "IsKYCPolicyholderTwoSavingsNatureOther");
			var KYCPolicyholderTwoSavingsNatureOtherName = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderTwoSavingsNatureOtherName");
			// Third-policyholder switch. It is read here unconditionally, but its own check sits
			// under the second answer, so it is only validated when KYCAddSecondPolicyholder is
			// "YES".
			var KYCAddThirdPolicyholder = JsonHelpers.GetValue<string>(entity, "KYCAddThirdPolicyholder");
			var KYCPolicyholderThreeOccupation = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderThreeOccupation");
			var KYCPolicyholderThreeOccupationOther = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderThreeOccupationOther");
			var KYCPolicyholderThreeIncorporationDateOfBirth = JsonHelpers.GetValue<DateTime>(entity, "KYCPolicyholderThreeIncorporationDateOfBirth");
			var KYCPolicyholderThreeOccupationDescription = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderThreeOccupationDescription");
			var KYCPolicyholderThreeEmployeeOrCompanyName = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderThreeEmployeeOrCompanyName");
			var KYCPolicyholderThreeCompanySectorOrActivity = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderThreeCompanySectorOrActivity");
			var KYCPolicyholderThreeCompanyStreetNameAndNumber = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderThreeCompanyStreetNameAndNumber");
			var KYCPolicyholderThreeCompanyPostcodeAndTownOrCity = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderThreeCompanyPostcodeAndTownOrCity");
			var KYCPolicyholderThreeCompanyCountry = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderThreeCompanyCountry");
			var KYCPolicyholderThreeSpouseOrPartnerOccupation = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderThreeSpouseOrPartnerOccupation");
			var KYCPolicyholderThreeEstimatedTotalProperty = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderThreeEstimatedTotalProperty");
			var KYCPolicyholderThreeAssetsRealEstate = JsonHelpers.GetValue<bool>(entity, "IsKYCPolicyholderThreeAssetsRealEstate");
			var KYCPolicyholderThreeAssetsRealEstatePercentage = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderThreeAssetsRealEstatePercentage");
			var KYCPolicyholderThreeAssetsSecurities = JsonHelpers.GetValue<bool>(entity, "IsKYCPolicyholderThreeAssetsSecurities");
			var KYCPolicyholderThreeAssetsSecuritiesPercentage = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderThreeAssetsSecuritiesPercentage");
			var KYCPolicyholderThreeAssetsInsurance = JsonHelpers.GetValue<bool>(entity, "IsKYCPolicyholderThreeAssetsInsurance");
			var KYCPolicyholderThreeAssetsInsurancePercentage = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderThreeAssetsInsurancePercentage");
			var KYCPolicyholderThreeHasAssetsOther = JsonHelpers.GetValue<bool>(entity, "IsKYCPolicyholderThreeAssetsOther");
			var KYCPolicyholderThreeAssetsOtherDescription = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderThreeAssetsOtherDescription");
			var KYCPolicyholderThreeAssetsOtherPercentage = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderThreeAssetsOtherPercentage");
			var KYCPolicyholderThreeNetAnnualIncome = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderThreeNetAnnualIncome");
			var KYCPolicyholderThreeNetAnnualIncomeAmount = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderThreeNetAnnualIncomeAmount");
			var KYCPolicyholderThreeDonationOrGift = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderThreeDonationOrGift");
			var KYCPolicyholderThreeDonationOrGiftDate = JsonHelpers.GetValue<DateTime>(entity, "KYCPolicyholderThreeDonationOrGiftDate");
			var KYCPolicyholderThreeNatureOfTheTransaction = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderThreeNatureOfTheTransaction");
			var KYCPolicyholderThreeRelationWithDonar = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderThreeRelationWithDonar");
			var KYCPolicyholderThreeFundsGeographicOrigin = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderThreeFundsGeographicOrigin");
			var KYCPolicyholderThreeFEOSavings = JsonHelpers.GetValue<bool>(entity, "IsKYCPolicyholderThreeFEOSavings");
			var KYCPolicyholderThreeFEOProfessionalOrigin = JsonHelpers.GetValue<bool>(entity, "IsKYCPolicyholderThreeFEOProfessionalOrigin");
			var KYCPolicyholderThreeFEOProfessionalOriginName = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderThreeFEOProfessionalOriginName");
			var KYCPolicyholderThreeFEOFamilyOrigin = JsonHelpers.GetValue<bool>(entity, "IsKYCPolicyholderThreeFEOFamilyOrigin");
			var KYCPolicyholderThreeFEOFamilyOriginName = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderThreeFEOFamilyOriginName");
			var KYCPolicyholderThreeFEOOther = JsonHelpers.GetValue<bool>(entity, "IsKYCPolicyholderThreeFEOOther");
			var KYCPolicyholderThreeFEOOtherName = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderThreeFEOOtherName");
			var KYCPolicyholderThreeSavingsNatureInheritance = JsonHelpers.GetValue<bool>(entity, "IsKYCPolicyholderThreeSavingsNatureInheritance");
			var KYCPolicyholderThreeNatureOfTheInheritance = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderThreeNatureOfTheInheritance");
			var KYCPolicyholderThreeDateOfDeath = JsonHelpers.GetValue<DateTime>(entity, "KYCPolicyholderThreeDateOfDeath");
			var KYCPolicyholderThreeInheritanceAmount = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderThreeInheritanceAmount");
			var KYCPolicyholderThreeInheritanceCurrency = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderThreeInheritanceCurrency");
			var KYCPolicyholderThreeRelationshipToDeceased = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderThreeRelationshipToDeceased");
			var KYCPolicyholderThreeSavingsNatureSpeculativeGains = JsonHelpers.GetValue<bool>(entity, "IsKYCPolicyholderThreeSavingsNatureSpeculativeGains");
			var KYCPolicyholderThreeDateOfTransaction = JsonHelpers.GetValue<DateTime>(entity, "KYCPolicyholderThreeDateOfTransaction");
			var KYCPolicyholderThreeSpeculativeGainsransaction = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderThreeSpeculativeGainsransaction");
			var KYCPolicyholderThreeSavingsNatureOther = JsonHelpers.GetValue<bool>(entity, "IsKYCPolicyholderThreeSavingsNatureOther");
			var KYCPolicyholderThreeSavingsNatureOtherName = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderThreeSavingsNatureOtherName");
			// Fourth-policyholder switch. It is validated only when both the second and the third
			// answers are "YES". A "YES" here has no effect if either earlier answer is anything
			// else.
			var KYCAddFourthPolicyholder = JsonHelpers.GetValue<string>(entity, "KYCAddFourthPolicyholder");
			var KYCPolicyholderFourOccupation = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderFourOccupation");
			var KYCPolicyholderFourOccupationOther = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderFourOccupationOther");
			var KYCPolicyholderFourIncorporationDateOfBirth = JsonHelpers.GetValue<DateTime>(entity, "KYCPolicyholderFourIncorporationDateOfBirth");
			var KYCPolicyholderFourOccupationDescription = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderFourOccupationDescription");
			var KYCPolicyholderFourEmployeeOrCompanyName = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderFourEmployeeOrCompanyName");
			var KYCPolicyholderFourCompanySectorOrActivity = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderFourCompanySectorOrActivity");
			var KYCPolicyholderFourCompanyStreetNameAndNumber = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderFourCompanyStreetNameAndNumber");
			var KYCPolicyholderFourCompanyPostcodeAndTownOrCity = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderFourCompanyPostcodeAndTownOrCity");
			var KYCPolicyholderFourCompanyCountry = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderFourCompanyCountry");
			var KYCPolicyholderFourSpouseOrPartnerOccupation = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderFourSpouseOrPartnerOccupation");
			var KYCPolicyholderFourEstimatedTotalProperty = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderFourEstimatedTotalProperty");
			var KYCPolicyholderFourAssetsRealEstate = JsonHelpers.GetValue<bool>(entity, "IsKYCPolicyholderFourAssetsRealEstate");
			var KYCPolicyholderFourAssetsRealEstatePercentage = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderFourAssetsRealEstatePercentage");
			var KYCPolicyholderFourAssetsSecurities = JsonHelpers.GetValue<bool>(entity, "IsKYCPolicyholderFourAssetsSecurities");
			var KYCPolicyholderFourAssetsSecuritiesPercentage = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderFourAssetsSecuritiesPercentage");
			var KYCPolicyholderFourAssetsInsurance = JsonHelpers.GetValue<bool>(entity, "IsKYCPolicyholderFourAssetsInsurance");
			var KYCPolicyholderFourAssetsInsurancePercentage = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderFourAssetsInsurancePercentage");
			var KYCPolicyholderFourHasAssetsOther = JsonHelpers.GetValue<bool>(entity, "IsKYCPolicyholderFourAssetsOther");
			var KYCPolicyholderFourAssetsOtherDescription = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderFourAssetsOtherDescription");
			var KYCPolicyholderFourAssetsOtherPercentage = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderFourAssetsOtherPercentage");
			var KYCPolicyholderFourNetAnnualIncome = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderFourNetAnnualIncome");
			var KYCPolicyholderFourNetAnnualIncomeAmount = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderFourNetAnnualIncomeAmount");
			var KYCPolicyholderFourDonationOrGift = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderFourDonationOrGift");
			var KYCPolicyholderFourDonationOrGiftDate = JsonHelpers.GetValue<DateTime>(entity, "KYCPolicyholderFourDonationOrGiftDate");
			var KYCPolicyholderFourNatureOfTheTransaction = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderFourNatureOfTheTransaction");
			var KYCPolicyholderFourRelationWithDonar = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderFourRelationWithDonar");
			var KYCPolicyholderFourFundsGeographicOrigin = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderFourFundsGeographicOrigin");
			var KYCPolicyholderFourFEOSavings = JsonHelpers.GetValue<bool>(entity, "IsKYCPolicyholderFourFEOSavings");
			var KYCPolicyholderFourFEOProfessionalOrigin = JsonHelpers.GetValue<bool>(entity, "IsKYCPolicyholderFourFEOProfessionalOrigin");
			var KYCPolicyholderFourFEOProfessionalOriginName = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderFourFEOProfessionalOriginName");
			var KYCPolicyholderFourFEOFamilyOrigin = JsonHelpers.GetValue<bool>(entity, "IsKYCPolicyholderFourFEOFamilyOrigin");
			var KYCPolicyholderFourFEOFamilyOriginName = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderFourFEOFamilyOriginName");
			var KYCPolicyholderFourFEOOther = JsonHelpers.GetValue<bool>(entity, "IsKYCPolicyholderFourFEOOther");
			var KYCPolicyholderFourFEOOtherName = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderFourFEOOtherName");
			var KYCPolicyholderFourSavingsNatureInheritance = JsonHelpers.GetValue<bool>(entity, "IsKYCPolicyholderFourSavingsNatureInheritance");
			var KYCPolicyholderFourNatureOfTheInheritance = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderFourNatureOfTheInheritance");
			var KYCPolicyholderFourDateOfDeath = JsonHelpers.GetValue<DateTime>(entity, "KYCPolicyholderFourDateOfDeath");
			var KYCPolicyholderFourInheritanceAmount = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderFourInheritanceAmount");
			var KYCPolicyholderFourInheritanceCurrency = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderFourInheritanceCurrency");
			var KYCPolicyholderFourRelationshipToDeceased = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderFourRelationshipToDeceased");
			var KYCPolicyholderFourSavingsNatureSpeculativeGains = JsonHelpers.GetValue<bool>(entity, "IsKYCPolicyholderFourSavingsNatureSpeculativeGains");
			var KYCPolicyholderFourDateOfTransaction = JsonHelpers.GetValue<DateTime>(entity, "KYCPolicyholderFourDateOfTransaction");
			var KYCPolicyholderFourSpeculativeGainsransaction = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderFourSpeculativeGainsransaction");
			var KYCPolicyholderFourSavingsNatureOther = JsonHelpers.GetValue<bool>(entity, "IsKYCPolicyholderFourSavingsNatureOther");
			var KYCPolicyholderFourSavingsNatureOtherName = JsonHelpers.GetValue<string>(entity, "KYCPolicyholderFourSavingsNatureOtherName");
			// The beneficial-owner reads use the same field layout as the policyholder reads, with
			// the prefix KYCBeneficialOwner and their own add-another answers. The two regions can
			// therefore be compared line for line when a rule has to change in both.
			var KYCBeneficialOwnerOneOccupation = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerOneOccupation");
			var KYCBeneficialOwnerOneOccupationOther = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerOneOccupationOther");
			var KYCBeneficialOwnerOneIncorporationDateOfBirth = JsonHelpers.GetValue<DateTime>(entity, "KYCBeneficialOwnerOneIncorporationDateOfBirth");
			var KYCBeneficialOwnerOneOccupationDescription = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerOneOccupationDescription");
			var KYCBeneficialOwnerOneEmployeeOrCompanyName = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerOneEmployeeOrCompanyName");
			var KYCBeneficialOwnerOneCompanySectorOrActivity = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerOneCompanySectorOrActivity");
			var KYCBeneficialOwnerOneCompanyStreetNameAndNumber = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerOneCompanyStreetNameAndNumber");
			var KYCBeneficialOwnerOneCompanyPostcodeAndTownOrCity = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerOneCompanyPostcodeAndTownOrCity");
			var KYCBeneficialOwnerOneCompanyCountry = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerOneCompanyCountry");
			var KYCBeneficialOwnerOneSpouseOrPartnerOccupation = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerOneSpouseOrPartnerOccupation");
			var KYCBeneficialOwnerOneEstimatedTotalProperty = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerOneEstimatedTotalProperty");
			var KYCBeneficialOwnerOneAssetsRealEstate = JsonHelpers.GetValue<bool>(entity, "IsKYCBeneficialOwnerOneAssetsRealEstate");
			var KYCBeneficialOwnerOneAssetsRealEstatePercentage = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerOneAssetsRealEstatePercentage");
			var KYCBeneficialOwnerOneAssetsSecurities = JsonHelpers.GetValue<bool>(entity, "IsKYCBeneficialOwnerOneAssetsSecurities");
			var KYCBeneficialOwnerOneAssetsSecuritiesPercentage = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerOneAssetsSecuritiesPercentage");
			var KYCBeneficialOwnerOneAssetsInsurance = JsonHelpers.GetValue<bool>(entity, "IsKYCBeneficialOwnerOneAssetsInsurance");
			var KYCBeneficialOwnerOneAssetsInsurancePercentage = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerOneAssetsInsurancePercentage");
			var KYCBeneficialOwnerOneHasAssetsOther = JsonHelpers.GetValue<bool>(entity, "IsKYCBeneficialOwnerOneAssetsOther");
			var KYCBeneficialOwnerOneAssetsOtherDescription = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerOneAssetsOtherDescription");
			var KYCBeneficialOwnerOneAssetsOtherPercentage = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerOneAssetsOtherPercentage");
			var KYCBeneficialOwnerOneNetAnnualIncome = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerOneNetAnnualIncome");
			var KYCBeneficialOwnerOneNetAnnualIncomeAmount = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerOneNetAnnualIncomeAmount");
			var KYCBeneficialOwnerOneDonationOrGift = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerOneDonationOrGift");
			var KYCBeneficialOwnerOneDonationOrGiftDate = JsonHelpers.GetValue<DateTime>(entity, "KYCBeneficialOwnerOneDonationOrGiftDate");
			var KYCBeneficialOwnerOneNatureOfTheTransaction = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerOneNatureOfTheTransaction");
			var KYCBeneficialOwnerOneRelationWithDonar = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerOneRelationWithDonar");
			var KYCBeneficialOwnerOneFundsGeographicOrigin = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerOneFundsGeographicOrigin");
			var KYCBeneficialOwnerOneFEOSavings = JsonHelpers.GetValue<bool>(entity, "IsKYCBeneficialOwnerOneFEOSavings");
			var KYCBeneficialOwnerOneFEOProfessionalOrigin = JsonHelpers.GetValue<bool>(entity, "IsKYCBeneficialOwnerOneFEOProfessionalOrigin");
			var KYCBeneficialOwnerOneFEOProfessionalOriginName = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerOneFEOProfessionalOriginName");
			var KYCBeneficialOwnerOneFEOFamilyOrigin = JsonHelpers.GetValue<bool>(entity, "IsKYCBeneficialOwnerOneFEOFamilyOrigin");
			var KYCBeneficialOwnerOneFEOFamilyOriginName = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerOneFEOFamilyOriginName");
			var KYCBeneficialOwnerOneFEOOther = JsonHelpers.GetValue<bool>(entity, "IsKYCBeneficialOwnerOneFEOOther");
			var KYCBeneficialOwnerOneFEOOtherName = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerOneFEOOtherName");
			var KYCBeneficialOwnerOneSavingsNatureInheritance = JsonHelpers.GetValue<bool>(entity, "IsKYCBeneficialOwnerOneSavingsNatureInheritance");
			var KYCBeneficialOwnerOneNatureOfTheInheritance = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerOneNatureOfTheInheritance");
			var KYCBeneficialOwnerOneDateOfDeath = JsonHelpers.GetValue<DateTime>(entity, "KYCBeneficialOwnerOneDateOfDeath");
			var KYCBeneficialOwnerOneInheritanceAmount = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerOneInheritanceAmount");
			var KYCBeneficialOwnerOneInheritanceCurrency = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerOneInheritanceCurrency");
			var KYCBeneficialOwnerOneRelationshipToDeceased = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerOneRelationshipToDeceased");
			var KYCBeneficialOwnerOneSavingsNatureSpeculativeGains = JsonHelpers.GetValue<bool>(entity, "IsKYCBeneficialOwnerOneSavingsNatureSpeculativeGains");
			var KYCBeneficialOwnerOneDateOfTransaction = JsonHelpers.GetValue<DateTime>(entity, "KYCBeneficialOwnerOneDateOfTransaction");
			var KYCBeneficialOwnerOneSpeculativeGainsransaction = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerOneSpeculativeGainsransaction");
			var KYCBeneficialOwnerOneSavingsNatureOther = JsonHelpers.GetValue<bool>(entity, "IsKYCBeneficialOwnerOneSavingsNatureOther");
			var KYCBeneficialOwnerOneSavingsNatureOtherName = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerOneSavingsNatureOtherName");
			// Second-owner switch. It is compared with "YES" in the same chained way as the
			// policyholder add answers, and it is required only while the owner section flag is
			// true.
			var KYCAddSecondBeneficialOwner = JsonHelpers.GetValue<string>(entity, "KYCAddSecondBeneficialOwner");
			var KYCBeneficialOwnerTwoOccupation = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerTwoOccupation");
			var KYCBeneficialOwnerTwoOccupationOther = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerTwoOccupationOther");
			var KYCBeneficialOwnerTwoIncorporationDateOfBirth = JsonHelpers.GetValue<DateTime>(entity, "KYCBeneficialOwnerTwoIncorporationDateOfBirth");
			var KYCBeneficialOwnerTwoOccupationDescription = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerTwoOccupationDescription");
			var KYCBeneficialOwnerTwoEmployeeOrCompanyName = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerTwoEmployeeOrCompanyName");
			var KYCBeneficialOwnerTwoCompanySectorOrActivity = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerTwoCompanySectorOrActivity");
			var KYCBeneficialOwnerTwoCompanyStreetNameAndNumber = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerTwoCompanyStreetNameAndNumber");
			var KYCBeneficialOwnerTwoCompanyPostcodeAndTownOrCity = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerTwoCompanyPostcodeAndTownOrCity");
			var KYCBeneficialOwnerTwoCompanyCountry = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerTwoCompanyCountry");
			var KYCBeneficialOwnerTwoSpouseOrPartnerOccupation = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerTwoSpouseOrPartnerOccupation");
			var KYCBeneficialOwnerTwoEstimatedTotalProperty = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerTwoEstimatedTotalProperty");
			var KYCBeneficialOwnerTwoAssetsRealEstate = JsonHelpers.GetValue<bool>(entity, "IsKYCBeneficialOwnerTwoAssetsRealEstate");
			var KYCBeneficialOwnerTwoAssetsRealEstatePercentage = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerTwoAssetsRealEstatePercentage");
			var KYCBeneficialOwnerTwoAssetsSecurities = JsonHelpers.GetValue<bool>(entity, "IsKYCBeneficialOwnerTwoAssetsSecurities");
			var KYCBeneficialOwnerTwoAssetsSecuritiesPercentage = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerTwoAssetsSecuritiesPercentage");
			var KYCBeneficialOwnerTwoAssetsInsurance = JsonHelpers.GetValue<bool>(entity, "IsKYCBeneficialOwnerTwoAssetsInsurance");
			var KYCBeneficialOwnerTwoAssetsInsurancePercentage = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerTwoAssetsInsurancePercentage");
			var KYCBeneficialOwnerTwoHasAssetsOther = JsonHelpers.GetValue<bool>(entity, "IsKYCBeneficialOwnerTwoAssetsOther");
			var KYCBeneficialOwnerTwoAssetsOtherDescription = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerTwoAssetsOtherDescription");
			var KYCBeneficialOwnerTwoAssetsOtherPercentage = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerTwoAssetsOtherPercentage");
			var KYCBeneficialOwnerTwoNetAnnualIncome = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerTwoNetAnnualIncome");
			var KYCBeneficialOwnerTwoNetAnnualIncomeAmount = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerTwoNetAnnualIncomeAmount");
			var KYCBeneficialOwnerTwoDonationOrGift = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerTwoDonationOrGift");
			var KYCBeneficialOwnerTwoDonationOrGiftDate = JsonHelpers.GetValue<DateTime>(entity, "KYCBeneficialOwnerTwoDonationOrGiftDate");
			var KYCBeneficialOwnerTwoNatureOfTheTransaction = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerTwoNatureOfTheTransaction");
			var KYCBeneficialOwnerTwoRelationWithDonar = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerTwoRelationWithDonar");
			var KYCBeneficialOwnerTwoFundsGeographicOrigin = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerTwoFundsGeographicOrigin");
			var KYCBeneficialOwnerTwoFEOSavings = JsonHelpers.GetValue<bool>(entity, "IsKYCBeneficialOwnerTwoFEOSavings");
			var KYCBeneficialOwnerTwoFEOProfessionalOrigin = JsonHelpers.GetValue<bool>(entity, "IsKYCBeneficialOwnerTwoFEOProfessionalOrigin");
			var KYCBeneficialOwnerTwoFEOProfessionalOriginName = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerTwoFEOProfessionalOriginName");
			var KYCBeneficialOwnerTwoFEOFamilyOrigin = JsonHelpers.GetValue<bool>(entity, "IsKYCBeneficialOwnerTwoFEOFamilyOrigin");
			var KYCBeneficialOwnerTwoFEOFamilyOriginName = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerTwoFEOFamilyOriginName");
			var KYCBeneficialOwnerTwoFEOOther = JsonHelpers.GetValue<bool>(entity, "IsKYCBeneficialOwnerTwoFEOOther");
			var KYCBeneficialOwnerTwoFEOOtherName = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerTwoFEOOtherName");
			var KYCBeneficialOwnerTwoSavingsNatureInheritance = JsonHelpers.GetValue<bool>(entity, "IsKYCBeneficialOwnerTwoSavingsNatureInheritance");
			var KYCBeneficialOwnerTwoNatureOfTheInheritance = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerTwoNatureOfTheInheritance");
			var KYCBeneficialOwnerTwoDateOfDeath = JsonHelpers.GetValue<DateTime>(entity, "KYCBeneficialOwnerTwoDateOfDeath");
			var KYCBeneficialOwnerTwoInheritanceAmount = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerTwoInheritanceAmount");
			var KYCBeneficialOwnerTwoInheritanceCurrency = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerTwoInheritanceCurrency");
			var KYCBeneficialOwnerTwoRelationshipToDeceased = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerTwoRelationshipToDeceased");
			var KYCBeneficialOwnerTwoSavingsNatureSpeculativeGains = JsonHelpers.GetValue<bool>(entity, "IsKYCBeneficialOwnerTwoSavingsNatureSpeculativeGains");
			var KYCBeneficialOwnerTwoDateOfTransaction = JsonHelpers.GetValue<DateTime>(entity, "KYCBeneficialOwnerTwoDateOfTransaction");
			var KYCBeneficialOwnerTwoSpeculativeGainsransaction = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerTwoSpeculativeGainsransaction");
			var KYCBeneficialOwnerTwoSavingsNatureOther = JsonHelpers.GetValue<bool>(entity, "IsKYCBeneficialOwnerTwoSavingsNatureOther");
			var KYCBeneficialOwnerTwoSavingsNatureOtherName = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerTwoSavingsNatureOtherName");
			var KYCAddThirdBeneficialOwner = JsonHelpers.GetValue<string>(entity, "KYCAddThirdBeneficialOwner");
			var KYCBeneficialOwnerThreeOccupation = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerThreeOccupation");
			var KYCBeneficialOwnerThreeOccupationOther = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerThreeOccupationOther");
			var KYCBeneficialOwnerThreeIncorporationDateOfBirth = JsonHelpers.GetValue<DateTime>(entity, "KYCBeneficialOwnerThreeIncorporationDateOfBirth");
			var KYCBeneficialOwnerThreeOccupationDescription = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerThreeOccupationDescription");
			var KYCBeneficialOwnerThreeEmployeeOrCompanyName = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerThreeEmployeeOrCompanyName");
			var KYCBeneficialOwnerThreeCompanySectorOrActivity = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerThreeCompanySectorOrActivity");
			var KYCBeneficialOwnerThreeCompanyStreetNameAndNumber = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerThreeCompanyStreetNameAndNumber");
			var KYCBeneficialOwnerThreeCompanyPostcodeAndTownOrCity = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerThreeCompanyPostcodeAndTownOrCity");
			var KYCBeneficialOwnerThreeCompanyCountry = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerThreeCompanyCountry");
			var KYCBeneficialOwnerThreeSpouseOrPartnerOccupation = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerThreeSpouseOrPartnerOccupation");
			var KYCBeneficialOwnerThreeEstimatedTotalProperty = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerThreeEstimatedTotalProperty");
			var KYCBeneficialOwnerThreeAssetsRealEstate = JsonHelpers.GetValue<bool>(entity, "IsKYCBeneficialOwnerThreeAssetsRealEstate");
			var KYCBeneficialOwnerThreeAssetsRealEstatePercentage = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerThreeAssetsRealEstatePercentage");
			var KYCBeneficialOwnerThreeAssetsSecurities = JsonHelpers.GetValue<bool>(entity, "IsPEsecuritiePercentageBeneficialOwner3");
			var KYCBeneficialOwnerThreeAssetsSecuritiesPercentage = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerThreeAssetsSecuritiesPercentage");
			var KYCBeneficialOwnerThreeAssetsInsurance = JsonHelpers.GetValue<bool>(entity, "IsKYCBeneficialOwnerThreeAssetsInsurance");
			var KYCBeneficialOwnerThreeAssetsInsurancePercentage = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerThreeAssetsInsurancePercentage");
			var KYCBeneficialOwnerThreeHasAssetsOther = JsonHelpers.GetValue<bool>(entity, "IsKYCBeneficialOwnerThreeAssetsOther");
			var KYCBeneficialOwnerThreeAssetsOtherDescription = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerThreeAssetsOtherDescription");
			var KYCBeneficialOwnerThreeAssetsOtherPercentage = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerThreeAssetsOtherPercentage");
			var KYCBeneficialOwnerThreeNetAnnualIncome = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerThreeNetAnnualIncome");
			var KYCBeneficialOwnerThreeNetAnnualIncomeAmount = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerThreeNetAnnualIncomeAmount");
			var KYCBeneficialOwnerThreeDonationOrGift = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerThreeDonationOrGift");
			var KYCBeneficialOwnerThreeDonationOrGiftDate = JsonHelpers.GetValue<DateTime>(entity, "KYCBeneficialOwnerThreeDonationOrGiftDate");
			var KYCBeneficialOwnerThreeNatureOfTheTransaction = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerThreeNatureOfTheTransaction");
			var KYCBeneficialOwnerThreeRelationWithDonar = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerThreeRelationWithDonar");
			var KYCBeneficialOwnerThreeFundsGeographicOrigin = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerThreeFundsGeographicOrigin");
			var KYCBeneficialOwnerThreeFEOSavings = JsonHelpers.GetValue<bool>(entity, "IsKYCBeneficialOwnerThreeFEOSavings");
			var KYCBeneficialOwnerThreeFEOProfessionalOrigin = JsonHelpers.GetValue<bool>(entity, "IsKYCBeneficialOwnerThreeFEOProfessionalOrigin");
			var KYCBeneficialOwnerThreeFEOProfessionalOriginName = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerThreeFEOProfessionalOriginName");
			var KYCBeneficialOwnerThreeFEOFamilyOrigin = JsonHelpers.GetValue<bool>(entity, "IsKYCBeneficialOwnerThreeFEOFamilyOrigin");
			var KYCBeneficialOwnerThreeFEOFamilyOriginName = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerThreeFEOFamilyOriginName");
			var KYCBeneficialOwnerThreeFEOOther = JsonHelpers.GetValue<bool>(entity, "IsKYCBeneficialOwnerThreeFEOOther");
			var KYCBeneficialOwnerThreeFEOOtherName = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerThreeFEOOtherName");
			var KYCBeneficialOwnerThreeSavingsNatureInheritance = JsonHelpers.GetValue<bool>(entity, "IsKYCBeneficialOwnerThreeSavingsNatureInheritance");
			var KYCBeneficialOwnerThreeNatureOfTheInheritance = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerThreeNatureOfTheInheritance");
			var KYCBeneficialOwnerThreeDateOfDeath = JsonHelpers.GetValue<DateTime>(entity, "KYCBeneficialOwnerThreeDateOfDeath");
			var KYCBeneficialOwnerThreeInheritanceAmount = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerThreeInheritanceAmount");
			var KYCBeneficialOwnerThreeInheritanceCurrency = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerThreeInheritanceCurrency");
			var KYCBeneficialOwnerThreeRelationshipToDeceased = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerThreeRelationshipToDeceased");
			var KYCBeneficialOwnerThreeSavingsNatureSpeculativeGains = JsonHelpers.GetValue<bool>(entity, "IsKYCBeneficialOwnerThreeSavingsNatureSpeculativeGains");
			var KYCBeneficialOwnerThreeDateOfTransaction = JsonHelpers.GetValue<DateTime>(entity, "KYCBeneficialOwnerThreeDateOfTransaction");
			var KYCBeneficialOwnerThreeSpeculativeGainsransaction = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerThreeSpeculativeGainsransaction");
			var KYCBeneficialOwnerThreeSavingsNatureOther = JsonHelpers.GetValue<bool>(entity, "IsKYCBeneficialOwnerThreeSavingsNatureOther");
			var KYCBeneficialOwnerThreeSavingsNatureOtherName = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerThreeSavingsNatureOtherName");
			// Fourth-owner switch. Reaching the fourth owner's checks needs the owner section flag
			// to be true and the second, third and fourth answers all to equal "YES".
			var KYCAddFourthBeneficialOwner = JsonHelpers.GetValue<string>(entity, "KYCAddFourthBeneficialOwner");
			var KYCBeneficialOwnerFourOccupation = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerFourOccupation");
			var KYCBeneficialOwnerFourOccupationOther = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerFourOccupationOther");
			var KYCBeneficialOwnerFourIncorporationDateOfBirth = JsonHelpers.GetValue<DateTime>(entity, "KYCBeneficialOwnerFourIncorporationDateOfBirth");
			var KYCBeneficialOwnerFourOccupationDescription = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerFourOccupationDescription");
			var KYCBeneficialOwnerFourEmployeeOrCompanyName = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerFourEmployeeOrCompanyName");
			var KYCBeneficialOwnerFourCompanySectorOrActivity = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerFourCompanySectorOrActivity");
			var KYCBeneficialOwnerFourCompanyStreetNameAndNumber = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerFourCompanyStreetNameAndNumber");
			var KYCBeneficialOwnerFourCompanyPostcodeAndTownOrCity = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerFourCompanyPostcodeAndTownOrCity");
			var KYCBeneficialOwnerFourCompanyCountry = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerFourCompanyCountry");
			var KYCBeneficialOwnerFourSpouseOrPartnerOccupation = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerFourSpouseOrPartnerOccupation");
			var KYCBeneficialOwnerFourEstimatedTotalProperty = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerFourEstimatedTotalProperty");
			var KYCBeneficialOwnerFourAssetsRealEstate = JsonHelpers.GetValue<bool>(entity, "IsKYCBeneficialOwnerFourAssetsRealEstate");
			var KYCBeneficialOwnerFourAssetsRealEstatePercentage = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerFourAssetsRealEstatePercentage");
			var KYCBeneficialOwnerFourAssetsSecurities = JsonHelpers.GetValue<bool>(entity, "IsKYCBeneficialOwnerFourAssetsSecurities");
			var KYCBeneficialOwnerFourAssetsSecuritiesPercentage = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerFourAssetsSecuritiesPercentage");
			var KYCBeneficialOwnerFourAssetsInsurance = JsonHelpers.GetValue<bool>(entity, "IsKYCBeneficialOwnerFourAssetsInsurance");
			var KYCBeneficialOwnerFourAssetsInsurancePercentage = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerFourAssetsInsurancePercentage");
			var KYCBeneficialOwnerFourHasAssetsOther = JsonHelpers.GetValue<bool>(entity, "IsKYCBeneficialOwnerFourAssetsOther");
			var KYCBeneficialOwnerFourAssetsOtherDescription = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerFourAssetsOtherDescription");
			var KYCBeneficialOwnerFourAssetsOtherPercentage = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerFourAssetsOtherPercentage");
			var KYCBeneficialOwnerFourNetAnnualIncome = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerFourNetAnnualIncome");
			var KYCBeneficialOwnerFourNetAnnualIncomeAmount = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerFourNetAnnualIncomeAmount");
			var KYCBeneficialOwnerFourDonationOrGift = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerFourDonationOrGift");
			var KYCBeneficialOwnerFourDonationOrGiftDate = JsonHelpers.GetValue<DateTime>(entity, "KYCBeneficialOwnerFourDonationOrGiftDate");
			var KYCBeneficialOwnerFourNatureOfTheTransaction = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerFourNatureOfTheTransaction");
			var KYCBeneficialOwnerFourRelationWithDonar = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerFourRelationWithDonar");
			var KYCBeneficialOwnerFourFundsGeographicOrigin = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerFourFundsGeographicOrigin");
			var KYCBeneficialOwnerFourFEOSavings = JsonHelpers.GetValue<bool>(entity, "IsKYCBeneficialOwnerFourFEOSavings");
			var KYCBeneficialOwnerFourFEOProfessionalOrigin = JsonHelpers.GetValue<bool>(entity, "IsKYCBeneficialOwnerFourFEOProfessionalOrigin");
			var KYCBeneficialOwnerFourFEOProfessionalOriginName = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerFourFEOProfessionalOriginName");
			var KYCBeneficialOwnerFourFEOFamilyOrigin = JsonHelpers.GetValue<bool>(entity, "IsKYCBeneficialOwnerFourFEOFamilyOrigin");
			var KYCBeneficialOwnerFourFEOFamilyOriginName = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerFourFEOFamilyOriginName");
			var KYCBeneficialOwnerFourFEOOther = JsonHelpers.GetValue<bool>(entity, "IsKYCBeneficialOwnerFourFEOOther");
			var KYCBeneficialOwnerFourFEOOtherName = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerFourFEOOtherName");
			var KYCBeneficialOwnerFourSavingsNatureInheritance = JsonHelpers.GetValue<bool>(entity, "IsKYCBeneficialOwnerFourSavingsNatureInheritance");
			var KYCBeneficialOwnerFourNatureOfTheInheritance = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerFourNatureOfTheInheritance");
			var KYCBeneficialOwnerFourDateOfDeath = JsonHelpers.GetValue<DateTime>(entity, "KYCBeneficialOwnerFourDateOfDeath");
			var KYCBeneficialOwnerFourInheritanceAmount = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerFourInheritanceAmount");
			var KYCBeneficialOwnerFourInheritanceCurrency = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerFourInheritanceCurrency");
			var KYCBeneficialOwnerFourRelationshipToDeceased = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerFourRelationshipToDeceased");
			var KYCBeneficialOwnerFourSavingsNatureSpeculativeGains = JsonHelpers.GetValue<bool>(entity, "IsKYCBeneficialOwnerFourSavingsNatureSpeculativeGains");
			var KYCBeneficialOwnerFourDateOfTransaction = JsonHelpers.GetValue<DateTime>(entity, "KYCBeneficialOwnerFourDateOfTransaction");
			var KYCBeneficialOwnerFourSpeculativeGainsransaction = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerFourSpeculativeGainsransaction");
			var KYCBeneficialOwnerFourSavingsNatureOther = JsonHelpers.GetValue<bool>(entity, "IsKYCBeneficialOwnerFourSavingsNatureOther");
			var KYCBeneficialOwnerFourSavingsNatureOtherName = JsonHelpers.GetValue<string>(entity, "KYCBeneficialOwnerFourSavingsNatureOtherName");
			// Payment-method answers are not gated by either section flag. The bank-transfer flag
			// alone decides whether the bank answers are required, so they are checked even for an
			// entity that switches off both the policyholder and the owner sections.
			var KYCPaymentMethodBankTransfer = JsonHelpers.GetValue<bool>(entity, "IsKYCPaymentMethodBankTransfer");
			var KYCPaymentMethodBankName = JsonHelpers.GetValue<string>(entity, "KYCPaymentMethodBankName");
			var KYCPaymentMethodIBAN = JsonHelpers.GetValue<string>(entity, "KYCPaymentMethodIBAN");
			// The holder type is compared with the literal "MUTUAL_ACCOUNT" to decide whether the
			// account-holder identity and address answers are needed. No other holder-type value
			// adds any requirement.
			var KYCPaymentMethodAccountHolderType = JsonHelpers.GetValue<string>(entity, "KYCPaymentMethodAccountHolderType");
			var KYCPaymentMethodAccountHolderSurname = JsonHelpers.GetValue<string>(entity, "KYCPaymentMethodAccountHolderSurname");
			var KYCPaymentMethodAccountHolderFirstName = JsonHelpers.GetValue<string>(entity, "KYCPaymentMethodAccountHolderFirstName");
			// Read as DateTime like the other dates. It is checked only in the mutual-account
			// branch, so for any other holder type its value is never looked at.
			var KYCPaymentMethodIncorporationDate = JsonHelpers.GetValue<DateTime>(entity, "KYCPaymentMethodIncorporationDate");
			var KYCPaymentMethodAccountHolderStreet = JsonHelpers.GetValue<string>(entity, "KYCPaymentMethodAccountHolderStreet");
			var KYCPaymentMethodAccountHolderPostcode = JsonHelpers.GetValue<string>(entity, "KYCPaymentMethodAccountHolderPostcode");
			var KYCPaymentMethodAccountHolderCountry = JsonHelpers.GetValue<string>(entity, "KYCPaymentMethodAccountHolderCountry");
			var KYCPaymentMethodAccountHolderRelation = JsonHelpers.GetValue<string>(entity, "KYCPaymentMethodAccountHolderRelation");
			var KYCPaymentMethodAccountType = JsonHelpers.GetValue<string>(entity, "KYCPaymentMethodAccountType");
			var KYCPaymentMethodInternalTransfer = JsonHelpers.GetValue<bool>(entity, "IsKYCPaymentMethodInternalTransfer");
			// Independent of the bank-transfer flag. Both flags may be true for one entity, in
			// which case the bank checks and the other-method check both run and can both add
			// failures.
			var KYCPaymentMethodOther = JsonHelpers.GetValue<bool>(entity, "IsKYCPaymentMethodOther");
			var KYCPaymentMethodOtherName = JsonHelpers.GetValue<string>(entity, "KYCPaymentMethodOtherName");
			// Politically-exposed-person answer. It is checked with no gating flag at all, and its
			// exact value selects which follow-up answers become required, as traced at the checks
			// further down.
			var KYCPoliticallyExposedPerson = JsonHelpers.GetValue<string>(entity, "KYCPoliticallyExposedPerson");
			var KYCPoliticallyExposedPersonDuration = JsonHelpers.GetValue<string>(entity, "KYCPoliticallyExposedPersonDuration");
			var KYCPoliticallyExposedPersonCountry = JsonHelpers.GetValue<string>(entity, "KYCPoliticallyExposedPersonCountry");
			var KYCPoliticallyExposedPersonOrganisation = JsonHelpers.GetValue<string>(entity, "KYCPoliticallyExposedPersonOrganisation");
			var KYCPoliticallyExposedPersonFirstName = JsonHelpers.GetValue<string>(entity, "KYCPoliticallyExposedPersonFirstName");
			// The key uses a lower-case d in dateOfBirth, and the failure property further down
			// repeats that spelling exactly, so a rename must touch both places.
			var KYCPoliticallyExposedPersondateOfBirth = JsonHelpers.GetValue<DateTime>(entity, "KYCPoliticallyExposedPersondateOfBirth");
			var KYCPoliticallyExposedPersonNationality = JsonHelpers.GetValue<string>(entity, "KYCPoliticallyExposedPersonNationality");
			var KYCPoliticallyExposedPersonRelationship = JsonHelpers.GetValue<string>(entity, "KYCPoliticallyExposedPersonRelationship");

			#region KYC - Policyholder Information


			// Policyholder region. Each block repeats its whole condition instead of nesting, so
			// any block can be read, moved or removed on its own. The cost is that a change to a
			// gating rule must be repeated in every block that carries it. Worked case: with the
			// section flag true, every text answer empty and every other flag false, the checks
			// for policyholder one that have no further condition add 13 failures, plus one for
			// the date if IsValidDate rejects the value read.
			if (isKYCInformationPolicyholder)
			{
				// Text rule used throughout the method. string.IsNullOrEmpty is evaluated first
				// and || short-circuits, so null never reaches IsTextLengthValid. A non-empty
				// value such as a single space passes the emptiness test and is judged only by the
				// length rule.
				if (string.IsNullOrEmpty(KYCPolicyholderOneOccupation) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderOneOccupation))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderOneOccupation", "Validation failed."));
				}
			}
			// The free-text occupation becomes required only for the exact value "OTHER". With any
			// other occupation, or none, OccupationOther is ignored even if it holds text, so text
			// left over from an earlier choice never causes a failure here.
			if (isKYCInformationPolicyholder && KYCPolicyholderOneOccupation == "OTHER")
			{
				if (string.IsNullOrEmpty(KYCPolicyholderOneOccupationOther) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderOneOccupationOther))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderOneOccupationOther", "Validation failed."));
				}
			}
			// There is no emptiness test here because the value is a DateTime. A failure means
			// IsValidDate returned false for the value read, and it is reported under the key name
			// just like the text failures.
			if (isKYCInformationPolicyholder)
			{
				if (!ValidatorHelpers.IsValidDate(KYCPolicyholderOneIncorporationDateOfBirth))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderOneIncorporationDateOfBirth", "Validation failed."));
				}
			}
			// This block and the ones down to EstimatedTotalProperty require their answer whenever
			// the section flag is on, whatever occupation was chosen. No occupation value exempts
			// the description, employer or company name, sector, address or country.
			if (isKYCInformationPolicyholder)
			{
				if (string.IsNullOrEmpty(KYCPolicyholderOneOccupationDescription) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderOneOccupationDescription))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderOneOccupationDescription", "Validation failed."));
				}
			}
			if (isKYCInformationPolicyholder)
			{
				// Worked case: with the section on and this name given as an empty string,
				// IsNullOrEmpty is true and one failure is added under
				// KYCPolicyholderOneEmployeeOrCompanyName. IsTextLengthValid is never called for
				// that value.
				if (string.IsNullOrEmpty(KYCPolicyholderOneEmployeeOrCompanyName) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderOneEmployeeOrCompanyName))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderOneEmployeeOrCompanyName", "Validation failed."));
				}
			}
			if (isKYCInformationPolicyholder)
			{
				// Sector or activity is free text. It is checked only for presence and length, and
				// no list of accepted sectors is consulted by this method.
				if (string.IsNullOrEmpty(KYCPolicyholderOneCompanySectorOrActivity) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderOneCompanySectorOrActivity))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderOneCompanySectorOrActivity", "Validation failed."));
				}
			}
			if (isKYCInformationPolicyholder)
			{
				// Street and number are held together in one string, so this single check covers
				// both parts. A value holding only a street name passes as long as it is non-empty
				// and within the length rule.
				if (string.IsNullOrEmpty(KYCPolicyholderOneCompanyStreetNameAndNumber) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderOneCompanyStreetNameAndNumber))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderOneCompanyStreetNameAndNumber", "Validation failed."));
				}
			}
			if (isKYCInformationPolicyholder)
			{
				// Postcode and town are likewise one string. No postcode format is tested here,
				// only presence and the length rule.
				if (string.IsNullOrEmpty(KYCPolicyholderOneCompanyPostcodeAndTownOrCity) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderOneCompanyPostcodeAndTownOrCity))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderOneCompanyPostcodeAndTownOrCity", "Validation failed."));
				}
			}
			if (isKYCInformationPolicyholder)
			{
				// Country is a string checked for presence and length only. No list of allowed
				// country values is consulted in this method.
				if (string.IsNullOrEmpty(KYCPolicyholderOneCompanyCountry) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderOneCompanyCountry))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderOneCompanyCountry", "Validation failed."));
				}
			}
			if (isKYCInformationPolicyholder)
			{
				// The condition tests only the section flag, so this key needs a non-empty answer
				// for every validated policyholder. No other answer turns the requirement off.
				if (string.IsNullOrEmpty(KYCPolicyholderOneSpouseOrPartnerOccupation) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderOneSpouseOrPartnerOccupation))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderOneSpouseOrPartnerOccupation", "Validation failed."));
				}
			}
			if (isKYCInformationPolicyholder)
			{
				// The estimated total property is required but never parsed. It is not compared
				// with the asset percentages or the income answers below.
				if (string.IsNullOrEmpty(KYCPolicyholderOneEstimatedTotalProperty) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderOneEstimatedTotalProperty))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderOneEstimatedTotalProperty", "Validation failed."));
				}
			}
			// Each asset flag makes its own percentage required, and the flags are independent.
			// With real estate and insurance true and securities false, only the real-estate and
			// insurance percentages are checked. No block checks that the percentages add up to
			// any total.
			if (isKYCInformationPolicyholder && KYCPolicyholderOneAssetsRealEstate)
			{
				if (string.IsNullOrEmpty(KYCPolicyholderOneAssetsRealEstatePercentage) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderOneAssetsRealEstatePercentage))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderOneAssetsRealEstatePercentage", "Validation failed."));
				}
			}
			// Securities percentage, required only while the securities flag is true. A percentage
			// filled in while the flag is false is neither required nor checked.
			if (isKYCInformationPolicyholder && KYCPolicyholderOneAssetsSecurities)
			{
				if (string.IsNullOrEmpty(KYCPolicyholderOneAssetsSecuritiesPercentage) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderOneAssetsSecuritiesPercentage))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderOneAssetsSecuritiesPercentage", "Validation failed."));
				}
			}
			// Insurance percentage, following the same one-flag, one-percentage pattern as the two
			// blocks above.
			if (isKYCInformationPolicyholder && KYCPolicyholderOneAssetsInsurance)
			{
				if (string.IsNullOrEmpty(KYCPolicyholderOneAssetsInsurancePercentage) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderOneAssetsInsurancePercentage))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderOneAssetsInsurancePercentage", "Validation failed."));
				}
			}
			// The other-asset description is gated by the flag. With the flag true and the
			// description empty, this block fails, and the percentage block after it does not run,
			// because its trigger is the description text itself.
			if (isKYCInformationPolicyholder && KYCPolicyholderOneHasAssetsOther)
			{
				if (string.IsNullOrEmpty(KYCPolicyholderOneAssetsOtherDescription) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderOneAssetsOtherDescription))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderOneAssetsOtherDescription", "Validation failed."));
				}
			}
			// The percentage trigger is a non-empty description, not the flag. Traced: flag false,
			// description "boat", percentage empty gives a percentage failure here and none for
			// the description. Flag true with the description empty gives only the description
			// failure above.
			if (isKYCInformationPolicyholder && !string.IsNullOrEmpty(KYCPolicyholderOneAssetsOtherDescription))
			{
				if (string.IsNullOrEmpty(KYCPolicyholderOneAssetsOtherPercentage) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderOneAssetsOtherPercentage))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderOneAssetsOtherPercentage", "Validation failed."));
				}
			}
			// The income answer is a coded band string. Only the exact band
			// "EUR_GREATER_THAN_150000" leads to an extra check, so every other band passes with
			// presence and length alone.
			if (isKYCInformationPolicyholder)
			{
				if (string.IsNullOrEmpty(KYCPolicyholderOneNetAnnualIncome) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderOneNetAnnualIncome))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderOneNetAnnualIncome", "Validation failed."));
				}
			}
			// The amount is required only for that band, and for any other band a filled amount is
			// ignored. With the band empty this block is skipped, because neither null nor ""
			// equals the literal, which leaves only the income failure above.
			if (isKYCInformationPolicyholder && KYCPolicyholderOneNetAnnualIncome == "EUR_GREATER_THAN_150000")
			{
				if (string.IsNullOrEmpty(KYCPolicyholderOneNetAnnualIncomeAmount) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderOneNetAnnualIncomeAmount))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderOneNetAnnualIncomeAmount", "Validation failed."));
				}
			}
			// The donation answer itself is required whenever the section is on. The next three
			// blocks then compare its value with "YES".
			if (isKYCInformationPolicyholder)
			{
				if (string.IsNullOrEmpty(KYCPolicyholderOneDonationOrGift) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderOneDonationOrGift))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderOneDonationOrGift", "Validation failed."));
				}
			}
			// Date, transaction nature and donor relation are each checked in their own block
			// under the same condition. With DonationOrGift set to "YES" and all three missing,
			// three separate failures are added, or two if IsValidDate accepts the date value
			// read.
			if (isKYCInformationPolicyholder && KYCPolicyholderOneDonationOrGift == "YES")
			{
				if (!ValidatorHelpers.IsValidDate(KYCPolicyholderOneDonationOrGiftDate))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderOneDonationOrGiftDate", "Validation failed."));
				}
			}
			// Second of the three donation-detail blocks. It is checked independently, so a valid
			// date does not excuse a missing transaction nature.
			if (isKYCInformationPolicyholder && KYCPolicyholderOneDonationOrGift == "YES")
			{
				if (string.IsNullOrEmpty(KYCPolicyholderOneNatureOfTheTransaction) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderOneNatureOfTheTransaction))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderOneNatureOfTheTransaction", "Validation failed."));
				}
			}
			// Last of the donation-detail blocks. An answer of "NO", or any value other than
			// exactly "YES", skips all three even if details were supplied.
			if (isKYCInformationPolicyholder && KYCPolicyholderOneDonationOrGift == "YES")
			{
				if (string.IsNullOrEmpty(KYCPolicyholderOneRelationWithDonar) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderOneRelationWithDonar))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderOneRelationWithDonar", "Validation failed."));
				}
			}
			// Funds geographic origin is required for every validated policyholder, whatever the
			// FEO and savings-nature flags that follow hold.
			if (isKYCInformationPolicyholder)
			{
				if (string.IsNullOrEmpty(KYCPolicyholderOneFundsGeographicOrigin) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderOneFundsGeographicOrigin))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderOneFundsGeographicOrigin", "Validation failed."));
				}
			}
			// Three-part condition: the section flag, FEOSavings and the professional-origin flag
			// must all be true. With FEOSavings false and ProfessionalOrigin true, && stops at
			// FEOSavings and the name is not checked.
			if (isKYCInformationPolicyholder && KYCPolicyholderOneFEOSavings && KYCPolicyholderOneFEOProfessionalOrigin)
			{
				if (string.IsNullOrEmpty(KYCPolicyholderOneFEOProfessionalOriginName) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderOneFEOProfessionalOriginName))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderOneFEOProfessionalOriginName", "Validation failed."));
				}
			}
			// Family origin uses the same parent-and-child pattern. More than one origin flag may
			// be true at once, and each true one requires its own name, so professional and family
			// together can add two failures.
			if (isKYCInformationPolicyholder && KYCPolicyholderOneFEOSavings && KYCPolicyholderOneFEOFamilyOrigin)
			{
				if (string.IsNullOrEmpty(KYCPolicyholderOneFEOFamilyOriginName) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderOneFEOFamilyOriginName))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderOneFEOFamilyOriginName", "Validation failed."));
				}
			}
			// Closing origin block. Unlike the savings-nature flags that follow, these three
			// origin flags only matter while FEOSavings is true.
			if (isKYCInformationPolicyholder && KYCPolicyholderOneFEOSavings && KYCPolicyholderOneFEOOther)
			{
				if (string.IsNullOrEmpty(KYCPolicyholderOneFEOOtherName) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderOneFEOOtherName))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderOneFEOOtherName", "Validation failed."));
				}
			}
			// Inheritance: five blocks share this condition (nature, date of death, amount,
			// currency and relationship). A true inheritance flag with nothing else filled adds
			// four text failures, plus one for the date if IsValidDate rejects it.
			if (isKYCInformationPolicyholder && KYCPolicyholderOneSavingsNatureInheritance)
			{
				if (string.IsNullOrEmpty(KYCPolicyholderOneNatureOfTheInheritance) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderOneNatureOfTheInheritance))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderOneNatureOfTheInheritance", "Validation failed."));
				}
			}
			// Date of death goes through IsValidDate under the inheritance flag. It is the only
			// non-text answer in the inheritance group.
			if (isKYCInformationPolicyholder && KYCPolicyholderOneSavingsNatureInheritance)
			{
				if (!ValidatorHelpers.IsValidDate(KYCPolicyholderOneDateOfDeath))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderOneDateOfDeath", "Validation failed."));
				}
			}
			// Amount and currency are checked separately, so an amount given without a currency
			// fails only on the currency block below.
			if (isKYCInformationPolicyholder && KYCPolicyholderOneSavingsNatureInheritance)
			{
				if (string.IsNullOrEmpty(KYCPolicyholderOneInheritanceAmount) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderOneInheritanceAmount))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderOneInheritanceAmount", "Validation failed."));
				}
			}
			// Currency is a free string checked for presence and length. No list of currency codes
			// is consulted here.
			if (isKYCInformationPolicyholder && KYCPolicyholderOneSavingsNatureInheritance)
			{
				if (string.IsNullOrEmpty(KYCPolicyholderOneInheritanceCurrency) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderOneInheritanceCurrency))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderOneInheritanceCurrency", "Validation failed."));
				}
			}
			// Relationship to the deceased closes the inheritance group. It is required only while
			// the inheritance flag is true.
			if (isKYCInformationPolicyholder && KYCPolicyholderOneSavingsNatureInheritance)
			{
				if (string.IsNullOrEmpty(KYCPolicyholderOneRelationshipToDeceased) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderOneRelationshipToDeceased))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderOneRelationshipToDeceased", "Validation failed."));
				}
			}
			// Speculative gains need a transaction date and a description, both under the same
			// flag. The date block comes first, so its failure, if any, comes before the text
			// failure in the list.
			if (isKYCInformationPolicyholder && KYCPolicyholderOneSavingsNatureSpeculativeGains)
			{
				if (!ValidatorHelpers.IsValidDate(KYCPolicyholderOneDateOfTransaction))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderOneDateOfTransaction", "Validation failed."));
				}
			}
			// Description of the speculative transaction, using the same key spelling noted where
			// the values are read.
			if (isKYCInformationPolicyholder && KYCPolicyholderOneSavingsNatureSpeculativeGains)
			{
				if (string.IsNullOrEmpty(KYCPolicyholderOneSpeculativeGainsransaction) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderOneSpeculativeGainsransaction))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderOneSpeculativeGainsransaction", "Validation failed."));
				}
			}
			// Savings nature other requires only a name. No amount or date is asked for this
			// choice.
			if (isKYCInformationPolicyholder && KYCPolicyholderOneSavingsNatureOther)
			{
				if (string.IsNullOrEmpty(KYCPolicyholderOneSavingsNatureOtherName) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderOneSavingsNatureOtherName))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderOneSavingsNatureOtherName", "Validation failed."));
				}
			}
			// The add-second answer is itself required whenever the section is on, so policyholder
			// one must always answer it. An empty answer fails here and also switches off every
			// second-policyholder block, since null is not "YES".
			if (isKYCInformationPolicyholder)
			{
				if (string.IsNullOrEmpty(KYCAddSecondPolicyholder) || !ValidatorHelpers.IsTextLengthValid(KYCAddSecondPolicyholder))
				{
					failures.Add(new ValidationFailure("KYCAddSecondPolicyholder", "Validation failed."));
				}
			}
			// Second policyholder: every block adds KYCAddSecondPolicyholder == "YES" to the
			// section flag. Traced: section true with the answer "NO" gives no failures for any
			// Two field, even if those fields hold text that breaks the length rule.
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES")
			{
				if (string.IsNullOrEmpty(KYCPolicyholderTwoOccupation) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderTwoOccupation))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderTwoOccupation", "Validation failed."));
				}
			}
			// Three conditions must all hold for the free-text occupation: the section is on, the
			// second policyholder is added, and the occupation is exactly "OTHER".
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCPolicyholderTwoOccupation == "OTHER")
			{
				if (string.IsNullOrEmpty(KYCPolicyholderTwoOccupationOther) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderTwoOccupationOther))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderTwoOccupationOther", "Validation failed."));
				}
			}
			// The same date rule as for policyholder one, now under the second-policyholder gate.
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES")
			{
				if (!ValidatorHelpers.IsValidDate(KYCPolicyholderTwoIncorporationDateOfBirth))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderTwoIncorporationDateOfBirth", "Validation failed."));
				}
			}
			// From this block down to EstimatedTotalProperty, the second policyholder's employment
			// answers are required whenever that policyholder is added, exactly as they are for
			// policyholder one.
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES")
			{
				if (string.IsNullOrEmpty(KYCPolicyholderTwoOccupationDescription) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderTwoOccupationDescription))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderTwoOccupationDescription", "Validation failed."));
				}
			}
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES")
			{
				if (string.IsNullOrEmpty(KYCPolicyholderTwoEmployeeOrCompanyName) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderTwoEmployeeOrCompanyName))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderTwoEmployeeOrCompanyName", "Validation failed."));
				}
			}
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES")
			{
				if (string.IsNullOrEmpty(KYCPolicyholderTwoCompanySectorOrActivity) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderTwoCompanySectorOrActivity))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderTwoCompanySectorOrActivity", "Validation failed."));
				}
			}
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES")
			{
				if (string.IsNullOrEmpty(KYCPolicyholderTwoCompanyStreetNameAndNumber) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderTwoCompanyStreetNameAndNumber))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderTwoCompanyStreetNameAndNumber", "Validation failed."));
				}
			}
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES")
			{
				if (string.IsNullOrEmpty(KYCPolicyholderTwoCompanyPostcodeAndTownOrCity) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderTwoCompanyPostcodeAndTownOrCity))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderTwoCompanyPostcodeAndTownOrCity", "Validation failed."));
				}
			}
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES")
			{
				if (string.IsNullOrEmpty(KYCPolicyholderTwoCompanyCountry) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderTwoCompanyCountry))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderTwoCompanyCountry", "Validation failed."));
				}
			}
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES")
			{
				if (string.IsNullOrEmpty(KYCPolicyholderTwoSpouseOrPartnerOccupation) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderTwoSpouseOrPartnerOccupation))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderTwoSpouseOrPartnerOccupation", "Validation failed."));
				}
			}
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES")
			{
				if (string.IsNullOrEmpty(KYCPolicyholderTwoEstimatedTotalProperty) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderTwoEstimatedTotalProperty))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderTwoEstimatedTotalProperty", "Validation failed."));
				}
			}
			// Asset percentages for the second policyholder chain the section flag, the add answer
			// and the asset flag. A true asset flag left over while the second policyholder is not
			// added causes nothing.
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCPolicyholderTwoAssetsRealEstate)
			{
				if (string.IsNullOrEmpty(KYCPolicyholderTwoAssetsRealEstatePercentage) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderTwoAssetsRealEstatePercentage))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderTwoAssetsRealEstatePercentage", "Validation failed."));
				}
			}
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCPolicyholderTwoAssetsSecurities)
			{
				if (string.IsNullOrEmpty(KYCPolicyholderTwoAssetsSecuritiesPercentage) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderTwoAssetsSecuritiesPercentage))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderTwoAssetsSecuritiesPercentage", "Validation failed."));
				}
			}
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCPolicyholderTwoAssetsInsurance)
			{
				if (string.IsNullOrEmpty(KYCPolicyholderTwoAssetsInsurancePercentage) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderTwoAssetsInsurancePercentage))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderTwoAssetsInsurancePercentage", "Validation failed."));
				}
			}
			// The other-asset description for the second policyholder is gated by that
			// policyholder's other-asset flag.
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCPolicyholderTwoHasAssetsOther)
			{
				if (string.IsNullOrEmpty(KYCPolicyholderTwoAssetsOtherDescription) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderTwoAssetsOtherDescription))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderTwoAssetsOtherDescription", "Validation failed."));
				}
			}
			// The same description-driven trigger as for policyholder one. A non-empty other-asset
			// description demands a percentage whether or not the other-asset flag is set.
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && !string.IsNullOrEmpty(KYCPolicyholderTwoAssetsOtherDescription))
			{
				if (string.IsNullOrEmpty(KYCPolicyholderTwoAssetsOtherPercentage) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderTwoAssetsOtherPercentage))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderTwoAssetsOtherPercentage", "Validation failed."));
				}
			}
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES")
			{
				if (string.IsNullOrEmpty(KYCPolicyholderTwoNetAnnualIncome) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderTwoNetAnnualIncome))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderTwoNetAnnualIncome", "Validation failed."));
				}
			}
			// The income band literal must match exactly, as for policyholder one, and the amount
			// is checked only under the second-policyholder gate.
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCPolicyholderTwoNetAnnualIncome == "EUR_GREATER_THAN_150000")
			{
				if (string.IsNullOrEmpty(KYCPolicyholderTwoNetAnnualIncomeAmount) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderTwoNetAnnualIncomeAmount))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderTwoNetAnnualIncomeAmount", "Validation failed."));
				}
			}
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES")
			{
				if (string.IsNullOrEmpty(KYCPolicyholderTwoDonationOrGift) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderTwoDonationOrGift))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderTwoDonationOrGift", "Validation failed."));
				}
			}
			// Donation details for the second policyholder, each gated by three conditions: the
			// section flag, the add answer and the exact "YES" donation answer.
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCPolicyholderTwoDonationOrGift == "YES")
			{
				if (!ValidatorHelpers.IsValidDate(KYCPolicyholderTwoDonationOrGiftDate))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderTwoDonationOrGiftDate", "Validation failed."));
				}
			}
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCPolicyholderTwoDonationOrGift == "YES")
			{
				if (string.IsNullOrEmpty(KYCPolicyholderTwoNatureOfTheTransaction) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderTwoNatureOfTheTransaction))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderTwoNatureOfTheTransaction", "Validation failed."));
				}
			}
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCPolicyholderTwoDonationOrGift == "YES")
			{
				if (string.IsNullOrEmpty(KYCPolicyholderTwoRelationWithDonar) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderTwoRelationWithDonar))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderTwoRelationWithDonar", "Validation failed."));
				}
			}
			// Funds origin is required for the second policyholder whenever that policyholder is
			// added, independent of the origin flags below.
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES")
			{
				if (string.IsNullOrEmpty(KYCPolicyholderTwoFundsGeographicOrigin) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderTwoFundsGeographicOrigin))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderTwoFundsGeographicOrigin", "Validation failed."));
				}
			}
			// Four conditions joined by &&: the section flag, the add answer, FEOSavings and
			// professional origin. C# evaluates them left to right and stops at the first false
			// one, so the string comparison is skipped when the section flag is false.
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCPolicyholderTwoFEOSavings && KYCPolicyholderTwoFEOProfessionalOrigin)
			{
				if (string.IsNullOrEmpty(KYCPolicyholderTwoFEOProfessionalOriginName) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderTwoFEOProfessionalOriginName))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderTwoFEOProfessionalOriginName", "Validation failed."));
				}
			}
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCPolicyholderTwoFEOSavings && KYCPolicyholderTwoFEOFamilyOrigin)
			{
				if (string.IsNullOrEmpty(KYCPolicyholderTwoFEOFamilyOriginName) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderTwoFEOFamilyOriginName))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderTwoFEOFamilyOriginName", "Validation failed."));
				}
			}
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCPolicyholderTwoFEOSavings && KYCPolicyholderTwoFEOOther)
			{
				if (string.IsNullOrEmpty(KYCPolicyholderTwoFEOOtherName) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderTwoFEOOtherName))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderTwoFEOOtherName", "Validation failed."));
				}
			}
			// Inheritance group for policyholder two: the same five blocks as for policyholder
			// one, each also requiring the second policyholder to be added.
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCPolicyholderTwoSavingsNatureInheritance)
			{
				if (string.IsNullOrEmpty(KYCPolicyholderTwoNatureOfTheInheritance) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderTwoNatureOfTheInheritance))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderTwoNatureOfTheInheritance", "Validation failed."));
				}
			}
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCPolicyholderTwoSavingsNatureInheritance)
			{
				if (!ValidatorHelpers.IsValidDate(KYCPolicyholderTwoDateOfDeath))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderTwoDateOfDeath", "Validation failed."));
				}
			}
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCPolicyholderTwoSavingsNatureInheritance)
			{
				if (string.IsNullOrEmpty(KYCPolicyholderTwoInheritanceAmount) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderTwoInheritanceAmount))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderTwoInheritanceAmount", "Validation failed."));
				}
			}
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCPolicyholderTwoSavingsNatureInheritance)
			{
				if (string.IsNullOrEmpty(KYCPolicyholderTwoInheritanceCurrency) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderTwoInheritanceCurrency))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderTwoInheritanceCurrency", "Validation failed."));
				}
			}
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCPolicyholderTwoSavingsNatureInheritance)
			{
				if (string.IsNullOrEmpty(KYCPolicyholderTwoRelationshipToDeceased) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderTwoRelationshipToDeceased))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderTwoRelationshipToDeceased", "Validation failed."));
				}
			}
			// Speculative-gains date for the second policyholder. It runs only while that
			// policyholder's own speculative-gains flag is true.
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCPolicyholderTwoSavingsNatureSpeculativeGains)
			{
				if (!ValidatorHelpers.IsValidDate(KYCPolicyholderTwoDateOfTransaction))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderTwoDateOfTransaction", "Validation failed."));
				}
			}
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCPolicyholderTwoSavingsNatureSpeculativeGains)
			{
				if (string.IsNullOrEmpty(KYCPolicyholderTwoSpeculativeGainsransaction) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderTwoSpeculativeGainsransaction))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderTwoSpeculativeGainsransaction", "Validation failed."));
				}
			}
			// Savings nature other for the second policyholder, requiring only a name.
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCPolicyholderTwoSavingsNatureOther)
			{
				if (string.IsNullOrEmpty(KYCPolicyholderTwoSavingsNatureOtherName) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderTwoSavingsNatureOtherName))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderTwoSavingsNatureOtherName", "Validation failed."));
				}
			}
			// The add-third answer is required only once a second policyholder has been added.
			// When KYCAddSecondPolicyholder is not "YES", this answer is neither required nor
			// used.
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES")
			{
				if (string.IsNullOrEmpty(KYCAddThirdPolicyholder) || !ValidatorHelpers.IsTextLengthValid(KYCAddThirdPolicyholder))
				{
					failures.Add(new ValidationFailure("KYCAddThirdPolicyholder", "Validation failed."));
				}
			}
			// Third policyholder: the conditions now chain both add answers. Traced: second "YES"
			// and third "YES" runs the checks, while second "NO" and third "YES" runs none,
			// because the second comparison fails first.
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES")
			{
				if (string.IsNullOrEmpty(KYCPolicyholderThreeOccupation) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderThreeOccupation))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderThreeOccupation", "Validation failed."));
				}
			}
			// Five-part condition for the third policyholder's free-text occupation. All earlier
			// gates must pass before the "OTHER" comparison is reached.
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && KYCPolicyholderThreeOccupation == "OTHER")
			{
				if (string.IsNullOrEmpty(KYCPolicyholderThreeOccupationOther) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderThreeOccupationOther))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderThreeOccupationOther", "Validation failed."));
				}
			}
			// Date check for the third policyholder, with no emptiness branch, as for the other
			// DateTime values.
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES")
			{
				if (!ValidatorHelpers.IsValidDate(KYCPolicyholderThreeIncorporationDateOfBirth))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderThreeIncorporationDateOfBirth", "Validation failed."));
				}
			}
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES")
			{
				if (string.IsNullOrEmpty(KYCPolicyholderThreeOccupationDescription) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderThreeOccupationDescription))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderThreeOccupationDescription", "Validation failed."));
				}
			}
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES")
			{
				if (string.IsNullOrEmpty(KYCPolicyholderThreeEmployeeOrCompanyName) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderThreeEmployeeOrCompanyName))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderThreeEmployeeOrCompanyName", "Validation failed."));
				}
			}
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES")
			{
				if (string.IsNullOrEmpty(KYCPolicyholderThreeCompanySectorOrActivity) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderThreeCompanySectorOrActivity))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderThreeCompanySectorOrActivity", "Validation failed."));
				}
			}
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES")
			{
				if (string.IsNullOrEmpty(KYCPolicyholderThreeCompanyStreetNameAndNumber) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderThreeCompanyStreetNameAndNumber))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderThreeCompanyStreetNameAndNumber", "Validation failed."));
				}
			}
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES")
			{
				if (string.IsNullOrEmpty(KYCPolicyholderThreeCompanyPostcodeAndTownOrCity) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderThreeCompanyPostcodeAndTownOrCity))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderThreeCompanyPostcodeAndTownOrCity", "Validation failed."));
				}
			}
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES")
			{
				if (string.IsNullOrEmpty(KYCPolicyholderThreeCompanyCountry) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderThreeCompanyCountry))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderThreeCompanyCountry", "Validation failed."));
				}
			}
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES")
			{
				if (string.IsNullOrEmpty(KYCPolicyholderThreeSpouseOrPartnerOccupation) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderThreeSpouseOrPartnerOccupation))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderThreeSpouseOrPartnerOccupation", "Validation failed."));
				}
			}
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES")
			{
				if (string.IsNullOrEmpty(KYCPolicyholderThreeEstimatedTotalProperty) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderThreeEstimatedTotalProperty))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderThreeEstimatedTotalProperty", "Validation failed."));
				}
			}
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && KYCPolicyholderThreeAssetsRealEstate)
			{
				if (string.IsNullOrEmpty(KYCPolicyholderThreeAssetsRealEstatePercentage) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderThreeAssetsRealEstatePercentage))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderThreeAssetsRealEstatePercentage", "Validation failed."));
				}
			}
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && KYCPolicyholderThreeAssetsSecurities)
			{
				if (string.IsNullOrEmpty(KYCPolicyholderThreeAssetsSecuritiesPercentage) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderThreeAssetsSecuritiesPercentage))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderThreeAssetsSecuritiesPercentage", "Validation failed."));
				}
			}
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && KYCPolicyholderThreeAssetsInsurance)
			{
				if (string.IsNullOrEmpty(KYCPolicyholderThreeAssetsInsurancePercentage) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderThreeAssetsInsurancePercentage))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderThreeAssetsInsurancePercentage", "Validation failed."));
				}
			}
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && KYCPolicyholderThreeHasAssetsOther)
			{
				if (string.IsNullOrEmpty(KYCPolicyholderThreeAssetsOtherDescription) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderThreeAssetsOtherDescription))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderThreeAssetsOtherDescription", "Validation failed."));
				}
			}
			// The third policyholder keeps the description-driven percentage trigger used for the
			// first two policyholders.
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && !string.IsNullOrEmpty(KYCPolicyholderThreeAssetsOtherDescription))
			{
				if (string.IsNullOrEmpty(KYCPolicyholderThreeAssetsOtherPercentage) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderThreeAssetsOtherPercentage))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderThreeAssetsOtherPercentage", "Validation failed."));
				}
			}
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES")
			{
				if (string.IsNullOrEmpty(KYCPolicyholderThreeNetAnnualIncome) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderThreeNetAnnualIncome))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderThreeNetAnnualIncome", "Validation failed."));
				}
			}
			// The band literal is repeated here. A change to the band code would have to be made
			// in every income-amount block of both regions.
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && KYCPolicyholderThreeNetAnnualIncome == "EUR_GREATER_THAN_150000")
			{
				if (string.IsNullOrEmpty(KYCPolicyholderThreeNetAnnualIncomeAmount) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderThreeNetAnnualIncomeAmount))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderThreeNetAnnualIncomeAmount", "Validation failed."));
				}
			}
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES")
			{
				if (string.IsNullOrEmpty(KYCPolicyholderThreeDonationOrGift) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderThreeDonationOrGift))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderThreeDonationOrGift", "Validation failed."));
				}
			}
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && KYCPolicyholderThreeDonationOrGift == "YES")
			{
				if (!ValidatorHelpers.IsValidDate(KYCPolicyholderThreeDonationOrGiftDate))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderThreeDonationOrGiftDate", "Validation failed."));
				}
			}
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && KYCPolicyholderThreeDonationOrGift == "YES")
			{
				if (string.IsNullOrEmpty(KYCPolicyholderThreeNatureOfTheTransaction) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderThreeNatureOfTheTransaction))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderThreeNatureOfTheTransaction", "Validation failed."));
				}
			}
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && KYCPolicyholderThreeDonationOrGift == "YES")
			{
				if (string.IsNullOrEmpty(KYCPolicyholderThreeRelationWithDonar) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderThreeRelationWithDonar))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderThreeRelationWithDonar", "Validation failed."));
				}
			}
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES")
			{
				if (string.IsNullOrEmpty(KYCPolicyholderThreeFundsGeographicOrigin) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderThreeFundsGeographicOrigin))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderThreeFundsGeographicOrigin", "Validation failed."));
				}
			}
			// Professional-origin name for the third policyholder. FEOSavings still gates it, now
			// behind both add answers.
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && KYCPolicyholderThreeFEOSavings && KYCPolicyholderThreeFEOProfessionalOrigin)
			{
				if (string.IsNullOrEmpty(KYCPolicyholderThreeFEOProfessionalOriginName) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderThreeFEOProfessionalOriginName))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderThreeFEOProfessionalOriginName", "Validation failed."));
				}
			}
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && KYCPolicyholderThreeFEOSavings && KYCPolicyholderThreeFEOFamilyOrigin)
			{
				if (string.IsNullOrEmpty(KYCPolicyholderThreeFEOFamilyOriginName) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderThreeFEOFamilyOriginName))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderThreeFEOFamilyOriginName", "Validation failed."));
				}
			}
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && KYCPolicyholderThreeFEOSavings && KYCPolicyholderThreeFEOOther)
			{
				if (string.IsNullOrEmpty(KYCPolicyholderThreeFEOOtherName) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderThreeFEOOtherName))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderThreeFEOOtherName", "Validation failed."));
				}
			}
			// Inheritance group for policyholder three: five blocks under the same four-part
			// condition.
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && KYCPolicyholderThreeSavingsNatureInheritance)
			{
				if (string.IsNullOrEmpty(KYCPolicyholderThreeNatureOfTheInheritance) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderThreeNatureOfTheInheritance))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderThreeNatureOfTheInheritance", "Validation failed."));
				}
			}
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && KYCPolicyholderThreeSavingsNatureInheritance)
			{
				if (!ValidatorHelpers.IsValidDate(KYCPolicyholderThreeDateOfDeath))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderThreeDateOfDeath", "Validation failed."));
				}
			}
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && KYCPolicyholderThreeSavingsNatureInheritance)
			{
				if (string.IsNullOrEmpty(KYCPolicyholderThreeInheritanceAmount) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderThreeInheritanceAmount))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderThreeInheritanceAmount", "Validation failed."));
				}
			}
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && KYCPolicyholderThreeSavingsNatureInheritance)
			{
				if (string.IsNullOrEmpty(KYCPolicyholderThreeInheritanceCurrency) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderThreeInheritanceCurrency))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderThreeInheritanceCurrency", "Validation failed."));
				}
			}
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && KYCPolicyholderThreeSavingsNatureInheritance)
			{
				if (string.IsNullOrEmpty(KYCPolicyholderThreeRelationshipToDeceased) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderThreeRelationshipToDeceased))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderThreeRelationshipToDeceased", "Validation failed."));
				}
			}
			// Speculative-gains date for the third policyholder.
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && KYCPolicyholderThreeSavingsNatureSpeculativeGains)
			{
				if (!ValidatorHelpers.IsValidDate(KYCPolicyholderThreeDateOfTransaction))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderThreeDateOfTransaction", "Validation failed."));
				}
			}
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && KYCPolicyholderThreeSavingsNatureSpeculativeGains)
			{
				if (string.IsNullOrEmpty(KYCPolicyholderThreeSpeculativeGainsransaction) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderThreeSpeculativeGainsransaction))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderThreeSpeculativeGainsransaction", "Validation failed."));
				}
			}
			// Savings nature other for the third policyholder.
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && KYCPolicyholderThreeSavingsNatureOther)
			{
				if (string.IsNullOrEmpty(KYCPolicyholderThreeSavingsNatureOtherName) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderThreeSavingsNatureOtherName))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderThreeSavingsNatureOtherName", "Validation failed."));
				}
			}
			// The fourth add answer is required only when both the second and third answers are
			// "YES"; otherwise it is ignored whatever it holds.
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES")
			{
				if (string.IsNullOrEmpty(KYCAddFourthPolicyholder) || !ValidatorHelpers.IsTextLengthValid(KYCAddFourthPolicyholder))
				{
					failures.Add(new ValidationFailure("KYCAddFourthPolicyholder", "Validation failed."));
				}
			}
			// Fourth policyholder: every block chains the section flag and all three add answers,
			// so setting KYCAddFourthPolicyholder to "YES" on its own unlocks nothing.
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && KYCAddFourthPolicyholder == "YES")
			{
				if (string.IsNullOrEmpty(KYCPolicyholderFourOccupation) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderFourOccupation))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderFourOccupation", "Validation failed."));
				}
			}
			// Free-text occupation for the fourth policyholder, under a six-part condition.
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && KYCAddFourthPolicyholder == "YES" && KYCPolicyholderFourOccupation == "OTHER")
			{
				if (string.IsNullOrEmpty(KYCPolicyholderFourOccupationOther) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderFourOccupationOther))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderFourOccupationOther", "Validation failed."));
				}
			}
			// Date check for the fourth policyholder under the full chain of gates.
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && KYCAddFourthPolicyholder == "YES")
			{
				if (!ValidatorHelpers.IsValidDate(KYCPolicyholderFourIncorporationDateOfBirth))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderFourIncorporationDateOfBirth", "Validation failed."));
				}
			}
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && KYCAddFourthPolicyholder == "YES")
			{
				if (string.IsNullOrEmpty(KYCPolicyholderFourOccupationDescription) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderFourOccupationDescription))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderFourOccupationDescription", "Validation failed."));
				}
			}
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && KYCAddFourthPolicyholder == "YES")
			{
				if (string.IsNullOrEmpty(KYCPolicyholderFourEmployeeOrCompanyName) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderFourEmployeeOrCompanyName))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderFourEmployeeOrCompanyName", "Validation failed."));
				}
			}
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && KYCAddFourthPolicyholder == "YES")
			{
				if (string.IsNullOrEmpty(KYCPolicyholderFourCompanySectorOrActivity) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderFourCompanySectorOrActivity))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderFourCompanySectorOrActivity", "Validation failed."));
				}
			}
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && KYCAddFourthPolicyholder == "YES")
			{
				if (string.IsNullOrEmpty(KYCPolicyholderFourCompanyStreetNameAndNumber) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderFourCompanyStreetNameAndNumber))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderFourCompanyStreetNameAndNumber", "Validation failed."));
				}
			}
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && KYCAddFourthPolicyholder == "YES")
			{
				if (string.IsNullOrEmpty(KYCPolicyholderFourCompanyPostcodeAndTownOrCity) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderFourCompanyPostcodeAndTownOrCity))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderFourCompanyPostcodeAndTownOrCity", "Validation failed."));
				}
			}
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && KYCAddFourthPolicyholder == "YES")
			{
				if (string.IsNullOrEmpty(KYCPolicyholderFourCompanyCountry) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderFourCompanyCountry))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderFourCompanyCountry", "Validation failed."));
				}
			}
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && KYCAddFourthPolicyholder == "YES")
			{
				if (string.IsNullOrEmpty(KYCPolicyholderFourSpouseOrPartnerOccupation) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderFourSpouseOrPartnerOccupation))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderFourSpouseOrPartnerOccupation", "Validation failed."));
				}
			}
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && KYCAddFourthPolicyholder == "YES")
			{
				if (string.IsNullOrEmpty(KYCPolicyholderFourEstimatedTotalProperty) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderFourEstimatedTotalProperty))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderFourEstimatedTotalProperty", "Validation failed."));
				}
			}
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && KYCAddFourthPolicyholder == "YES" && KYCPolicyholderFourAssetsRealEstate)
			{
				if (string.IsNullOrEmpty(KYCPolicyholderFourAssetsRealEstatePercentage) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderFourAssetsRealEstatePercentage))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderFourAssetsRealEstatePercentage", "Validation failed."));
				}
			}
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && KYCAddFourthPolicyholder == "YES" && KYCPolicyholderFourAssetsSecurities)
			{
				if (string.IsNullOrEmpty(KYCPolicyholderFourAssetsSecuritiesPercentage) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderFourAssetsSecuritiesPercentage))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderFourAssetsSecuritiesPercentage", "Validation failed."));
				}
			}
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && KYCAddFourthPolicyholder == "YES" && KYCPolicyholderFourAssetsInsurance)
			{
				if (string.IsNullOrEmpty(KYCPolicyholderFourAssetsInsurancePercentage) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderFourAssetsInsurancePercentage))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderFourAssetsInsurancePercentage", "Validation failed."));
				}
			}
			// For the fourth policyholder, the other-asset description and percentage are both
			// gated by the other-asset flag.
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && KYCAddFourthPolicyholder == "YES" && KYCPolicyholderFourHasAssetsOther)
			{
				if (string.IsNullOrEmpty(KYCPolicyholderFourAssetsOtherDescription) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderFourAssetsOtherDescription))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderFourAssetsOtherDescription", "Validation failed."));
				}
			}
			// Flag-driven trigger: for this policyholder a description typed with the flag false
			// does not make the percentage required. With the flag true and both answers empty,
			// this block and the one above each add a failure.
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && KYCAddFourthPolicyholder == "YES" && KYCPolicyholderFourHasAssetsOther)
			{
				if (string.IsNullOrEmpty(KYCPolicyholderFourAssetsOtherPercentage) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderFourAssetsOtherPercentage))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderFourAssetsOtherPercentage", "Validation failed."));
				}
			}
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && KYCAddFourthPolicyholder == "YES")
			{
				if (string.IsNullOrEmpty(KYCPolicyholderFourNetAnnualIncome) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderFourNetAnnualIncome))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderFourNetAnnualIncome", "Validation failed."));
				}
			}
			// Income amount for the fourth policyholder, under the full chain of gates plus the
			// exact band literal.
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && KYCAddFourthPolicyholder == "YES" && KYCPolicyholderFourNetAnnualIncome == "EUR_GREATER_THAN_150000")
			{
				if (string.IsNullOrEmpty(KYCPolicyholderFourNetAnnualIncomeAmount) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderFourNetAnnualIncomeAmount))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderFourNetAnnualIncomeAmount", "Validation failed."));
				}
			}
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && KYCAddFourthPolicyholder == "YES")
			{
				if (string.IsNullOrEmpty(KYCPolicyholderFourDonationOrGift) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderFourDonationOrGift))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderFourDonationOrGift", "Validation failed."));
				}
			}
			// Donation date for the fourth policyholder, only when its donation answer is exactly
			// "YES".
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && KYCAddFourthPolicyholder == "YES" && KYCPolicyholderFourDonationOrGift == "YES")
			{
				if (!ValidatorHelpers.IsValidDate(KYCPolicyholderFourDonationOrGiftDate))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderFourDonationOrGiftDate", "Validation failed."));
				}
			}
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && KYCAddFourthPolicyholder == "YES" && KYCPolicyholderFourDonationOrGift == "YES")
			{
				if (string.IsNullOrEmpty(KYCPolicyholderFourNatureOfTheTransaction) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderFourNatureOfTheTransaction))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderFourNatureOfTheTransaction", "Validation failed."));
				}
			}
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && KYCAddFourthPolicyholder == "YES" && KYCPolicyholderFourDonationOrGift == "YES")
			{
				if (string.IsNullOrEmpty(KYCPolicyholderFourRelationWithDonar) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderFourRelationWithDonar))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderFourRelationWithDonar", "Validation failed."));
				}
			}
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && KYCAddFourthPolicyholder == "YES")
			{
				if (string.IsNullOrEmpty(KYCPolicyholderFourFundsGeographicOrigin) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderFourFundsGeographicOrigin))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderFourFundsGeographicOrigin", "Validation failed."));
				}
			}
			// Professional-origin name for the fourth policyholder. The && chain here has six
			// terms, and any false term skips the block.
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && KYCAddFourthPolicyholder == "YES" && KYCPolicyholderFourFEOSavings && KYCPolicyholderFourFEOProfessionalOrigin)
			{
				if (string.IsNullOrEmpty(KYCPolicyholderFourFEOProfessionalOriginName) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderFourFEOProfessionalOriginName))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderFourFEOProfessionalOriginName", "Validation failed."));
				}
			}
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && KYCAddFourthPolicyholder == "YES" && KYCPolicyholderFourFEOSavings && KYCPolicyholderFourFEOFamilyOrigin)
			{
				if (string.IsNullOrEmpty(KYCPolicyholderFourFEOFamilyOriginName) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderFourFEOFamilyOriginName))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderFourFEOFamilyOriginName", "Validation failed."));
				}
			}
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && KYCAddFourthPolicyholder == "YES" && KYCPolicyholderFourFEOSavings && KYCPolicyholderFourFEOOther)
			{
				if (string.IsNullOrEmpty(KYCPolicyholderFourFEOOtherName) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderFourFEOOtherName))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderFourFEOOtherName", "Validation failed."));
				}
			}
			// Inheritance group for policyholder four, under the same five-block pattern.
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && KYCAddFourthPolicyholder == "YES" && KYCPolicyholderFourSavingsNatureInheritance)
			{
				if (string.IsNullOrEmpty(KYCPolicyholderFourNatureOfTheInheritance) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderFourNatureOfTheInheritance))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderFourNatureOfTheInheritance", "Validation failed."));
				}
			}
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && KYCAddFourthPolicyholder == "YES" && KYCPolicyholderFourSavingsNatureInheritance)
			{
				if (!ValidatorHelpers.IsValidDate(KYCPolicyholderFourDateOfDeath))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderFourDateOfDeath", "Validation failed."));
				}
			}
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && KYCAddFourthPolicyholder == "YES" && KYCPolicyholderFourSavingsNatureInheritance)
			{
				if (string.IsNullOrEmpty(KYCPolicyholderFourInheritanceAmount) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderFourInheritanceAmount))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderFourInheritanceAmount", "Validation failed."));
				}
			}
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && KYCAddFourthPolicyholder == "YES" && KYCPolicyholderFourSavingsNatureInheritance)
			{
				if (string.IsNullOrEmpty(KYCPolicyholderFourInheritanceCurrency) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderFourInheritanceCurrency))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderFourInheritanceCurrency", "Validation failed."));
				}
			}
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && KYCAddFourthPolicyholder == "YES" && KYCPolicyholderFourSavingsNatureInheritance)
			{
				if (string.IsNullOrEmpty(KYCPolicyholderFourRelationshipToDeceased) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderFourRelationshipToDeceased))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderFourRelationshipToDeceased", "Validation failed."));
				}
			}
			// Speculative-gains date for the fourth policyholder.
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && KYCAddFourthPolicyholder == "YES" && KYCPolicyholderFourSavingsNatureSpeculativeGains)
			{
				if (!ValidatorHelpers.IsValidDate(KYCPolicyholderFourDateOfTransaction))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderFourDateOfTransaction", "Validation failed."));
				}
			}
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && KYCAddFourthPolicyholder == "YES" && KYCPolicyholderFourSavingsNatureSpeculativeGains)
			{
				if (string.IsNullOrEmpty(KYCPolicyholderFourSpeculativeGainsransaction) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderFourSpeculativeGainsransaction))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderFourSpeculativeGainsransaction", "Validation failed."));
				}
			}
			// Last policyholder block. The region ends here, and nothing from it feeds into the
			// beneficial-owner checks that follow.
			if (isKYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && KYCAddFourthPolicyholder == "YES" && KYCPolicyholderFourSavingsNatureOther)
			{
				if (string.IsNullOrEmpty(KYCPolicyholderFourSavingsNatureOtherName) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderFourSavingsNatureOtherName))
				{
					failures.Add(new ValidationFailure("KYCPolicyholderFourSavingsNatureOtherName", "Validation failed."));
				}
			}
			#endregion

			#region KYC - Beneficial Owner Information

			// The beneficial-owner region mirrors the policyholder region field for field, gated
			// by its own section flag and its own add answers. It runs whatever the policyholder
			// flag holds, so both regions may add failures in one call.
			if (isKYCInformationBeneficialOwner)
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerOneOccupation) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerOneOccupation))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerOneOccupation", "Validation failed."));
				}
			}
			// The "OTHER" occupation rule applies to owners exactly as it does to policyholders,
			// with the same case-sensitive comparison.
			if (isKYCInformationBeneficialOwner && KYCBeneficialOwnerOneOccupation == "OTHER")
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerOneOccupationOther) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerOneOccupationOther))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerOneOccupationOther", "Validation failed."));
				}
			}
			// The IncorporationDateOfBirth value for owner one goes through IsValidDate whenever
			// the owner section is on.
			if (isKYCInformationBeneficialOwner)
			{
				if (!ValidatorHelpers.IsValidDate(KYCBeneficialOwnerOneIncorporationDateOfBirth))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerOneIncorporationDateOfBirth", "Validation failed."));
				}
			}
			// From here down to EstimatedTotalProperty, owner one's employment answers are
			// required whenever the owner section is on, with no occupation-based exemption.
			if (isKYCInformationBeneficialOwner)
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerOneOccupationDescription) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerOneOccupationDescription))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerOneOccupationDescription", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner)
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerOneEmployeeOrCompanyName) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerOneEmployeeOrCompanyName))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerOneEmployeeOrCompanyName", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner)
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerOneCompanySectorOrActivity) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerOneCompanySectorOrActivity))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerOneCompanySectorOrActivity", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner)
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerOneCompanyStreetNameAndNumber) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerOneCompanyStreetNameAndNumber))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerOneCompanyStreetNameAndNumber", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner)
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerOneCompanyPostcodeAndTownOrCity) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerOneCompanyPostcodeAndTownOrCity))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerOneCompanyPostcodeAndTownOrCity", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner)
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerOneCompanyCountry) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerOneCompanyCountry))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerOneCompanyCountry", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner)
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerOneSpouseOrPartnerOccupation) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerOneSpouseOrPartnerOccupation))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerOneSpouseOrPartnerOccupation", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner)
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerOneEstimatedTotalProperty) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerOneEstimatedTotalProperty))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerOneEstimatedTotalProperty", "Validation failed."));
				}
			}
			// Asset percentages for owner one, each under its own asset flag.
			if (isKYCInformationBeneficialOwner && KYCBeneficialOwnerOneAssetsRealEstate)
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerOneAssetsRealEstatePercentage) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerOneAssetsRealEstatePercentage))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerOneAssetsRealEstatePercentage", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner && KYCBeneficialOwnerOneAssetsSecurities)
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerOneAssetsSecuritiesPercentage) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerOneAssetsSecuritiesPercentage))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerOneAssetsSecuritiesPercentage", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner && KYCBeneficialOwnerOneAssetsInsurance)
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerOneAssetsInsurancePercentage) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerOneAssetsInsurancePercentage))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerOneAssetsInsurancePercentage", "Validation failed."));
				}
			}
			// For beneficial owners, the other-asset description and percentage both depend on the
			// other-asset flag, as for policyholder four.
			if (isKYCInformationBeneficialOwner && KYCBeneficialOwnerOneHasAssetsOther)
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerOneAssetsOtherDescription) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerOneAssetsOtherDescription))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerOneAssetsOtherDescription", "Validation failed."));
				}
			}
			// With the flag true and the percentage empty, this block fails even when the
			// description above also failed, giving two failures.
			if (isKYCInformationBeneficialOwner && KYCBeneficialOwnerOneHasAssetsOther)
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerOneAssetsOtherPercentage) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerOneAssetsOtherPercentage))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerOneAssetsOtherPercentage", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner)
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerOneNetAnnualIncome) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerOneNetAnnualIncome))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerOneNetAnnualIncome", "Validation failed."));
				}
			}
			// The income-amount rule is identical to the policyholder one, including the exact
			// band literal.
			if (isKYCInformationBeneficialOwner && KYCBeneficialOwnerOneNetAnnualIncome == "EUR_GREATER_THAN_150000")
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerOneNetAnnualIncomeAmount) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerOneNetAnnualIncomeAmount))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerOneNetAnnualIncomeAmount", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner)
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerOneDonationOrGift) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerOneDonationOrGift))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerOneDonationOrGift", "Validation failed."));
				}
			}
			// Donation details for owner one, each requiring the donation answer to be exactly
			// "YES".
			if (isKYCInformationBeneficialOwner && KYCBeneficialOwnerOneDonationOrGift == "YES")
			{
				if (!ValidatorHelpers.IsValidDate(KYCBeneficialOwnerOneDonationOrGiftDate))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerOneDonationOrGiftDate", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner && KYCBeneficialOwnerOneDonationOrGift == "YES")
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerOneNatureOfTheTransaction) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerOneNatureOfTheTransaction))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerOneNatureOfTheTransaction", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner && KYCBeneficialOwnerOneDonationOrGift == "YES")
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerOneRelationWithDonar) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerOneRelationWithDonar))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerOneRelationWithDonar", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner)
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerOneFundsGeographicOrigin) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerOneFundsGeographicOrigin))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerOneFundsGeographicOrigin", "Validation failed."));
				}
			}
			// The FEOSavings parent-flag pattern, applied to owner one.
			if (isKYCInformationBeneficialOwner && KYCBeneficialOwnerOneFEOSavings && KYCBeneficialOwnerOneFEOProfessionalOrigin)
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerOneFEOProfessionalOriginName) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerOneFEOProfessionalOriginName))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerOneFEOProfessionalOriginName", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner && KYCBeneficialOwnerOneFEOSavings && KYCBeneficialOwnerOneFEOFamilyOrigin)
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerOneFEOFamilyOriginName) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerOneFEOFamilyOriginName))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerOneFEOFamilyOriginName", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner && KYCBeneficialOwnerOneFEOSavings && KYCBeneficialOwnerOneFEOOther)
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerOneFEOOtherName) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerOneFEOOtherName))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerOneFEOOtherName", "Validation failed."));
				}
			}
			// Inheritance group for owner one: five blocks under the same condition.
			if (isKYCInformationBeneficialOwner && KYCBeneficialOwnerOneSavingsNatureInheritance)
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerOneNatureOfTheInheritance) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerOneNatureOfTheInheritance))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerOneNatureOfTheInheritance", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner && KYCBeneficialOwnerOneSavingsNatureInheritance)
			{
				if (!ValidatorHelpers.IsValidDate(KYCBeneficialOwnerOneDateOfDeath))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerOneDateOfDeath", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner && KYCBeneficialOwnerOneSavingsNatureInheritance)
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerOneInheritanceAmount) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerOneInheritanceAmount))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerOneInheritanceAmount", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner && KYCBeneficialOwnerOneSavingsNatureInheritance)
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerOneInheritanceCurrency) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerOneInheritanceCurrency))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerOneInheritanceCurrency", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner && KYCBeneficialOwnerOneSavingsNatureInheritance)
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerOneRelationshipToDeceased) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerOneRelationshipToDeceased))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerOneRelationshipToDeceased", "Validation failed."));
				}
			}
			// Speculative-gains date for owner one.
			if (isKYCInformationBeneficialOwner && KYCBeneficialOwnerOneSavingsNatureSpeculativeGains)
			{
				if (!ValidatorHelpers.IsValidDate(KYCBeneficialOwnerOneDateOfTransaction))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerOneDateOfTransaction", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner && KYCBeneficialOwnerOneSavingsNatureSpeculativeGains)
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerOneSpeculativeGainsransaction) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerOneSpeculativeGainsransaction))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerOneSpeculativeGainsransaction", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner && KYCBeneficialOwnerOneSavingsNatureOther)
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerOneSavingsNatureOtherName) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerOneSavingsNatureOtherName))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerOneSavingsNatureOtherName", "Validation failed."));
				}
			}
			// The add-second-owner answer is required whenever the owner section is on. An empty
			// answer fails here and also leaves every second-owner block inactive.
			if (isKYCInformationBeneficialOwner)
			{
				if (string.IsNullOrEmpty(KYCAddSecondBeneficialOwner) || !ValidatorHelpers.IsTextLengthValid(KYCAddSecondBeneficialOwner))
				{
					failures.Add(new ValidationFailure("KYCAddSecondBeneficialOwner", "Validation failed."));
				}
			}
			// Second-owner gate. With the answer "NO", none of the Two owner answers are checked,
			// whatever they hold.
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES")
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerTwoOccupation) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerTwoOccupation))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerTwoOccupation", "Validation failed."));
				}
			}
			// Free-text occupation for the second owner under a three-part condition.
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCBeneficialOwnerTwoOccupation == "OTHER")
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerTwoOccupationOther) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerTwoOccupationOther))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerTwoOccupationOther", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES")
			{
				if (!ValidatorHelpers.IsValidDate(KYCBeneficialOwnerTwoIncorporationDateOfBirth))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerTwoIncorporationDateOfBirth", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES")
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerTwoOccupationDescription) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerTwoOccupationDescription))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerTwoOccupationDescription", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES")
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerTwoEmployeeOrCompanyName) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerTwoEmployeeOrCompanyName))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerTwoEmployeeOrCompanyName", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES")
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerTwoCompanySectorOrActivity) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerTwoCompanySectorOrActivity))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerTwoCompanySectorOrActivity", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES")
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerTwoCompanyStreetNameAndNumber) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerTwoCompanyStreetNameAndNumber))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerTwoCompanyStreetNameAndNumber", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES")
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerTwoCompanyPostcodeAndTownOrCity) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerTwoCompanyPostcodeAndTownOrCity))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerTwoCompanyPostcodeAndTownOrCity", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES")
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerTwoCompanyCountry) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerTwoCompanyCountry))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerTwoCompanyCountry", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES")
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerTwoSpouseOrPartnerOccupation) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerTwoSpouseOrPartnerOccupation))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerTwoSpouseOrPartnerOccupation", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES")
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerTwoEstimatedTotalProperty) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerTwoEstimatedTotalProperty))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerTwoEstimatedTotalProperty", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCBeneficialOwnerTwoAssetsRealEstate)
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerTwoAssetsRealEstatePercentage) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerTwoAssetsRealEstatePercentage))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerTwoAssetsRealEstatePercentage", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCBeneficialOwnerTwoAssetsSecurities)
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerTwoAssetsSecuritiesPercentage) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerTwoAssetsSecuritiesPercentage))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerTwoAssetsSecuritiesPercentage", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCBeneficialOwnerTwoAssetsInsurance)
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerTwoAssetsInsurancePercentage) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerTwoAssetsInsurancePercentage))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerTwoAssetsInsurancePercentage", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCBeneficialOwnerTwoHasAssetsOther)
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerTwoAssetsOtherDescription) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerTwoAssetsOtherDescription))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerTwoAssetsOtherDescription", "Validation failed."));
				}
			}
			// Other-asset percentage for the second owner, driven by the flag rather than by the
			// description.
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCBeneficialOwnerTwoHasAssetsOther)
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerTwoAssetsOtherPercentage) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerTwoAssetsOtherPercentage))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerTwoAssetsOtherPercentage", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES")
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerTwoNetAnnualIncome) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerTwoNetAnnualIncome))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerTwoNetAnnualIncome", "Validation failed."));
				}
			}
			// Income amount for the second owner, only for the exact band literal.
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCBeneficialOwnerTwoNetAnnualIncome == "EUR_GREATER_THAN_150000")
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerTwoNetAnnualIncomeAmount) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerTwoNetAnnualIncomeAmount))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerTwoNetAnnualIncomeAmount", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES")
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerTwoDonationOrGift) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerTwoDonationOrGift))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerTwoDonationOrGift", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCBeneficialOwnerTwoDonationOrGift == "YES")
			{
				if (!ValidatorHelpers.IsValidDate(KYCBeneficialOwnerTwoDonationOrGiftDate))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerTwoDonationOrGiftDate", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCBeneficialOwnerTwoDonationOrGift == "YES")
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerTwoNatureOfTheTransaction) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerTwoNatureOfTheTransaction))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerTwoNatureOfTheTransaction", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCBeneficialOwnerTwoDonationOrGift == "YES")
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerTwoRelationWithDonar) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerTwoRelationWithDonar))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerTwoRelationWithDonar", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES")
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerTwoFundsGeographicOrigin) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerTwoFundsGeographicOrigin))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerTwoFundsGeographicOrigin", "Validation failed."));
				}
			}
			// Professional-origin name for the second owner, behind FEOSavings.
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCBeneficialOwnerTwoFEOSavings && KYCBeneficialOwnerTwoFEOProfessionalOrigin)
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerTwoFEOProfessionalOriginName) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerTwoFEOProfessionalOriginName))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerTwoFEOProfessionalOriginName", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCBeneficialOwnerTwoFEOSavings && KYCBeneficialOwnerTwoFEOFamilyOrigin)
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerTwoFEOFamilyOriginName) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerTwoFEOFamilyOriginName))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerTwoFEOFamilyOriginName", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCBeneficialOwnerTwoFEOSavings && KYCBeneficialOwnerTwoFEOOther)
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerTwoFEOOtherName) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerTwoFEOOtherName))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerTwoFEOOtherName", "Validation failed."));
				}
			}
			// Inheritance group for the second owner.
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCBeneficialOwnerTwoSavingsNatureInheritance)
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerTwoNatureOfTheInheritance) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerTwoNatureOfTheInheritance))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerTwoNatureOfTheInheritance", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCBeneficialOwnerTwoSavingsNatureInheritance)
			{
				if (!ValidatorHelpers.IsValidDate(KYCBeneficialOwnerTwoDateOfDeath))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerTwoDateOfDeath", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCBeneficialOwnerTwoSavingsNatureInheritance)
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerTwoInheritanceAmount) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerTwoInheritanceAmount))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerTwoInheritanceAmount", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCBeneficialOwnerTwoSavingsNatureInheritance)
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerTwoInheritanceCurrency) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerTwoInheritanceCurrency))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerTwoInheritanceCurrency", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCBeneficialOwnerTwoSavingsNatureInheritance)
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerTwoRelationshipToDeceased) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerTwoRelationshipToDeceased))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerTwoRelationshipToDeceased", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCBeneficialOwnerTwoSavingsNatureSpeculativeGains)
			{
				if (!ValidatorHelpers.IsValidDate(KYCBeneficialOwnerTwoDateOfTransaction))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerTwoDateOfTransaction", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCBeneficialOwnerTwoSavingsNatureSpeculativeGains)
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerTwoSpeculativeGainsransaction) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerTwoSpeculativeGainsransaction))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerTwoSpeculativeGainsransaction", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCBeneficialOwnerTwoSavingsNatureOther)
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerTwoSavingsNatureOtherName) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerTwoSavingsNatureOtherName))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerTwoSavingsNatureOtherName", "Validation failed."));
				}
			}
			// The add-third-owner answer is required only after a second owner has been added.
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES")
			{
				if (string.IsNullOrEmpty(KYCAddThirdBeneficialOwner) || !ValidatorHelpers.IsTextLengthValid(KYCAddThirdBeneficialOwner))
				{
					failures.Add(new ValidationFailure("KYCAddThirdBeneficialOwner", "Validation failed."));
				}
			}
			// Third-owner chained gate: the section flag plus the second and third answers, all
			// compared with "YES".
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES")
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerThreeOccupation) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerThreeOccupation))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerThreeOccupation", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && KYCBeneficialOwnerThreeOccupation == "OTHER")
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerThreeOccupationOther) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerThreeOccupationOther))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerThreeOccupationOther", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES")
			{
				if (!ValidatorHelpers.IsValidDate(KYCBeneficialOwnerThreeIncorporationDateOfBirth))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerThreeIncorporationDateOfBirth", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES")
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerThreeOccupationDescription) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerThreeOccupationDescription))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerThreeOccupationDescription", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES")
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerThreeEmployeeOrCompanyName) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerThreeEmployeeOrCompanyName))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerThreeEmployeeOrCompanyName", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES")
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerThreeCompanySectorOrActivity) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerThreeCompanySectorOrActivity))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerThreeCompanySectorOrActivity", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES")
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerThreeCompanyStreetNameAndNumber) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerThreeCompanyStreetNameAndNumber))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerThreeCompanyStreetNameAndNumber", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES")
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerThreeCompanyPostcodeAndTownOrCity) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerThreeCompanyPostcodeAndTownOrCity))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerThreeCompanyPostcodeAndTownOrCity", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES")
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerThreeCompanyCountry) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerThreeCompanyCountry))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerThreeCompanyCountry", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES")
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerThreeSpouseOrPartnerOccupation) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerThreeSpouseOrPartnerOccupation))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerThreeSpouseOrPartnerOccupation", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES")
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerThreeEstimatedTotalProperty) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerThreeEstimatedTotalProperty))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerThreeEstimatedTotalProperty", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && KYCBeneficialOwnerThreeAssetsRealEstate)
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerThreeAssetsRealEstatePercentage) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerThreeAssetsRealEstatePercentage))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerThreeAssetsRealEstatePercentage", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && KYCBeneficialOwnerThreeAssetsSecurities)
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerThreeAssetsSecuritiesPercentage) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerThreeAssetsSecuritiesPercentage))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerThreeAssetsSecuritiesPercentage", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && KYCBeneficialOwnerThreeAssetsInsurance)
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerThreeAssetsInsurancePercentage) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerThreeAssetsInsurancePercentage))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerThreeAssetsInsurancePercentage", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && KYCBeneficialOwnerThreeHasAssetsOther)
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerThreeAssetsOtherDescription) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerThreeAssetsOtherDescription))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerThreeAssetsOtherDescription", "Validation failed."));
				}
			}
			// Other-asset percentage for the third owner, flag-driven like the other owner
			// positions.
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && KYCBeneficialOwnerThreeHasAssetsOther)
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerThreeAssetsOtherPercentage) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerThreeAssetsOtherPercentage))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerThreeAssetsOtherPercentage", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES")
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerThreeNetAnnualIncome) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerThreeNetAnnualIncome))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerThreeNetAnnualIncome", "Validation failed."));
				}
			}
			// Income amount for the third owner.
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && KYCBeneficialOwnerThreeNetAnnualIncome == "EUR_GREATER_THAN_150000")
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerThreeNetAnnualIncomeAmount) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerThreeNetAnnualIncomeAmount))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerThreeNetAnnualIncomeAmount", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES")
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerThreeDonationOrGift) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerThreeDonationOrGift))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerThreeDonationOrGift", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && KYCBeneficialOwnerThreeDonationOrGift == "YES")
			{
				if (!ValidatorHelpers.IsValidDate(KYCBeneficialOwnerThreeDonationOrGiftDate))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerThreeDonationOrGiftDate", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && KYCBeneficialOwnerThreeDonationOrGift == "YES")
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerThreeNatureOfTheTransaction) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerThreeNatureOfTheTransaction))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerThreeNatureOfTheTransaction", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && KYCBeneficialOwnerThreeDonationOrGift == "YES")
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerThreeRelationWithDonar) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerThreeRelationWithDonar))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerThreeRelationWithDonar", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES")
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerThreeFundsGeographicOrigin) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerThreeFundsGeographicOrigin))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerThreeFundsGeographicOrigin", "Validation failed."));
				}
			}
			// Professional-origin name for the third owner.
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && KYCBeneficialOwnerThreeFEOSavings && KYCBeneficialOwnerThreeFEOProfessionalOrigin)
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerThreeFEOProfessionalOriginName) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerThreeFEOProfessionalOriginName))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerThreeFEOProfessionalOriginName", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && KYCBeneficialOwnerThreeFEOSavings && KYCBeneficialOwnerThreeFEOFamilyOrigin)
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerThreeFEOFamilyOriginName) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerThreeFEOFamilyOriginName))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerThreeFEOFamilyOriginName", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && KYCBeneficialOwnerThreeFEOSavings && KYCBeneficialOwnerThreeFEOOther)
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerThreeFEOOtherName) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerThreeFEOOtherName))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerThreeFEOOtherName", "Validation failed."));
				}
			}
			// Inheritance group for the third owner.
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && KYCBeneficialOwnerThreeSavingsNatureInheritance)
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerThreeNatureOfTheInheritance) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerThreeNatureOfTheInheritance))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerThreeNatureOfTheInheritance", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && KYCBeneficialOwnerThreeSavingsNatureInheritance)
			{
				if (!ValidatorHelpers.IsValidDate(KYCBeneficialOwnerThreeDateOfDeath))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerThreeDateOfDeath", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && KYCBeneficialOwnerThreeSavingsNatureInheritance)
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerThreeInheritanceAmount) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerThreeInheritanceAmount))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerThreeInheritanceAmount", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && KYCBeneficialOwnerThreeSavingsNatureInheritance)
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerThreeInheritanceCurrency) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerThreeInheritanceCurrency))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerThreeInheritanceCurrency", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && KYCBeneficialOwnerThreeSavingsNatureInheritance)
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerThreeRelationshipToDeceased) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerThreeRelationshipToDeceased))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerThreeRelationshipToDeceased", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && KYCBeneficialOwnerThreeSavingsNatureSpeculativeGains)
			{
				if (!ValidatorHelpers.IsValidDate(KYCBeneficialOwnerThreeDateOfTransaction))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerThreeDateOfTransaction", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && KYCBeneficialOwnerThreeSavingsNatureSpeculativeGains)
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerThreeSpeculativeGainsransaction) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerThreeSpeculativeGainsransaction))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerThreeSpeculativeGainsransaction", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && KYCBeneficialOwnerThreeSavingsNatureOther)
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerThreeSavingsNatureOtherName) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerThreeSavingsNatureOtherName))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerThreeSavingsNatureOtherName", "Validation failed."));
				}
			}
			// The add-fourth-owner answer is checked only when the second and third owner answers
			// are both "YES".
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES")
			{
				if (string.IsNullOrEmpty(KYCAddFourthBeneficialOwner) || !ValidatorHelpers.IsTextLengthValid(KYCAddFourthBeneficialOwner))
				{
					failures.Add(new ValidationFailure("KYCAddFourthBeneficialOwner", "Validation failed."));
				}
			}
			// Fourth-owner gate: reaching these checks needs the section flag and all three add
			// answers.
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && KYCAddFourthBeneficialOwner == "YES")
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerFourOccupation) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerFourOccupation))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerFourOccupation", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && KYCAddFourthBeneficialOwner == "YES" && KYCBeneficialOwnerFourOccupation == "OTHER")
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerFourOccupationOther) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerFourOccupationOther))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerFourOccupationOther", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && KYCAddFourthBeneficialOwner == "YES")
			{
				if (!ValidatorHelpers.IsValidDate(KYCBeneficialOwnerFourIncorporationDateOfBirth))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerFourIncorporationDateOfBirth", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && KYCAddFourthBeneficialOwner == "YES")
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerFourOccupationDescription) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerFourOccupationDescription))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerFourOccupationDescription", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && KYCAddFourthBeneficialOwner == "YES")
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerFourEmployeeOrCompanyName) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerFourEmployeeOrCompanyName))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerFourEmployeeOrCompanyName", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && KYCAddFourthBeneficialOwner == "YES")
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerFourCompanySectorOrActivity) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerFourCompanySectorOrActivity))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerFourCompanySectorOrActivity", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && KYCAddFourthBeneficialOwner == "YES")
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerFourCompanyStreetNameAndNumber) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerFourCompanyStreetNameAndNumber))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerFourCompanyStreetNameAndNumber", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && KYCAddFourthBeneficialOwner == "YES")
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerFourCompanyPostcodeAndTownOrCity) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerFourCompanyPostcodeAndTownOrCity))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerFourCompanyPostcodeAndTownOrCity", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && KYCAddFourthBeneficialOwner == "YES")
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerFourCompanyCountry) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerFourCompanyCountry))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerFourCompanyCountry", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && KYCAddFourthBeneficialOwner == "YES")
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerFourSpouseOrPartnerOccupation) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerFourSpouseOrPartnerOccupation))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerFourSpouseOrPartnerOccupation", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && KYCAddFourthBeneficialOwner == "YES")
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerFourEstimatedTotalProperty) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerFourEstimatedTotalProperty))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerFourEstimatedTotalProperty", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && KYCAddFourthBeneficialOwner == "YES" && KYCBeneficialOwnerFourAssetsRealEstate)
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerFourAssetsRealEstatePercentage) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerFourAssetsRealEstatePercentage))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerFourAssetsRealEstatePercentage", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && KYCAddFourthBeneficialOwner == "YES" && KYCBeneficialOwnerFourAssetsSecurities)
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerFourAssetsSecuritiesPercentage) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerFourAssetsSecuritiesPercentage))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerFourAssetsSecuritiesPercentage", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && KYCAddFourthBeneficialOwner == "YES" && KYCBeneficialOwnerFourAssetsInsurance)
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerFourAssetsInsurancePercentage) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerFourAssetsInsurancePercentage))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerFourAssetsInsurancePercentage", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && KYCAddFourthBeneficialOwner == "YES" && KYCBeneficialOwnerFourHasAssetsOther)
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerFourAssetsOtherDescription) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerFourAssetsOtherDescription))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerFourAssetsOtherDescription", "Validation failed."));
				}
			}
			// Other-asset percentage for the fourth owner, flag-driven.
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && KYCAddFourthBeneficialOwner == "YES" && KYCBeneficialOwnerFourHasAssetsOther)
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerFourAssetsOtherPercentage) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerFourAssetsOtherPercentage))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerFourAssetsOtherPercentage", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && KYCAddFourthBeneficialOwner == "YES")
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerFourNetAnnualIncome) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerFourNetAnnualIncome))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerFourNetAnnualIncome", "Validation failed."));
				}
			}
			// Income amount for the fourth owner.
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && KYCAddFourthBeneficialOwner == "YES" && KYCBeneficialOwnerFourNetAnnualIncome == "EUR_GREATER_THAN_150000")
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerFourNetAnnualIncomeAmount) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerFourNetAnnualIncomeAmount))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerFourNetAnnualIncomeAmount", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && KYCAddFourthBeneficialOwner == "YES")
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerFourDonationOrGift) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerFourDonationOrGift))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerFourDonationOrGift", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && KYCAddFourthBeneficialOwner == "YES" && KYCBeneficialOwnerFourDonationOrGift == "YES")
			{
				if (!ValidatorHelpers.IsValidDate(KYCBeneficialOwnerFourDonationOrGiftDate))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerFourDonationOrGiftDate", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && KYCAddFourthBeneficialOwner == "YES" && KYCBeneficialOwnerFourDonationOrGift == "YES")
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerFourNatureOfTheTransaction) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerFourNatureOfTheTransaction))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerFourNatureOfTheTransaction", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && KYCAddFourthBeneficialOwner == "YES" && KYCBeneficialOwnerFourDonationOrGift == "YES")
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerFourRelationWithDonar) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerFourRelationWithDonar))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerFourRelationWithDonar", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && KYCAddFourthBeneficialOwner == "YES")
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerFourFundsGeographicOrigin) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerFourFundsGeographicOrigin))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerFourFundsGeographicOrigin", "Validation failed."));
				}
			}
			// Professional-origin name for the fourth owner, behind a six-term condition.
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && KYCAddFourthBeneficialOwner == "YES" && KYCBeneficialOwnerFourFEOSavings && KYCBeneficialOwnerFourFEOProfessionalOrigin)
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerFourFEOProfessionalOriginName) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerFourFEOProfessionalOriginName))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerFourFEOProfessionalOriginName", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && KYCAddFourthBeneficialOwner == "YES" && KYCBeneficialOwnerFourFEOSavings && KYCBeneficialOwnerFourFEOFamilyOrigin)
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerFourFEOFamilyOriginName) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerFourFEOFamilyOriginName))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerFourFEOFamilyOriginName", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && KYCAddFourthBeneficialOwner == "YES" && KYCBeneficialOwnerFourFEOSavings && KYCBeneficialOwnerFourFEOOther)
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerFourFEOOtherName) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerFourFEOOtherName))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerFourFEOOtherName", "Validation failed."));
				}
			}
			// Inheritance group for the fourth owner.
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && KYCAddFourthBeneficialOwner == "YES" && KYCBeneficialOwnerFourSavingsNatureInheritance)
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerFourNatureOfTheInheritance) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerFourNatureOfTheInheritance))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerFourNatureOfTheInheritance", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && KYCAddFourthBeneficialOwner == "YES" && KYCBeneficialOwnerFourSavingsNatureInheritance)
			{
				if (!ValidatorHelpers.IsValidDate(KYCBeneficialOwnerFourDateOfDeath))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerFourDateOfDeath", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && KYCAddFourthBeneficialOwner == "YES" && KYCBeneficialOwnerFourSavingsNatureInheritance)
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerFourInheritanceAmount) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerFourInheritanceAmount))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerFourInheritanceAmount", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && KYCAddFourthBeneficialOwner == "YES" && KYCBeneficialOwnerFourSavingsNatureInheritance)
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerFourInheritanceCurrency) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerFourInheritanceCurrency))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerFourInheritanceCurrency", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && KYCAddFourthBeneficialOwner == "YES" && KYCBeneficialOwnerFourSavingsNatureInheritance)
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerFourRelationshipToDeceased) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerFourRelationshipToDeceased))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerFourRelationshipToDeceased", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && KYCAddFourthBeneficialOwner == "YES" && KYCBeneficialOwnerFourSavingsNatureSpeculativeGains)
			{
				if (!ValidatorHelpers.IsValidDate(KYCBeneficialOwnerFourDateOfTransaction))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerFourDateOfTransaction", "Validation failed."));
				}
			}
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && KYCAddFourthBeneficialOwner == "YES" && KYCBeneficialOwnerFourSavingsNatureSpeculativeGains)
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerFourSpeculativeGainsransaction) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerFourSpeculativeGainsransaction))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerFourSpeculativeGainsransaction", "Validation failed."));
				}
			}
			// Last owner block; the region ends here.
			if (isKYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && KYCAddFourthBeneficialOwner == "YES" && KYCBeneficialOwnerFourSavingsNatureOther)
			{
				if (string.IsNullOrEmpty(KYCBeneficialOwnerFourSavingsNatureOtherName) || !ValidatorHelpers.IsTextLengthValid(KYCBeneficialOwnerFourSavingsNatureOtherName))
				{
					failures.Add(new ValidationFailure("KYCBeneficialOwnerFourSavingsNatureOtherName", "Validation failed."));
				}
			}
			#endregion

			#region KYC - Payment Method

			#region KYC - Payment Method - Bank Transfer

			// Bank-transfer region: bank name, IBAN, holder type and account type are required
			// whenever the bank-transfer flag is true, whatever either section flag holds. Here
			// each of them is checked only for presence and the length rule.
			if (KYCPaymentMethodBankTransfer)
			{
				if (string.IsNullOrEmpty(KYCPaymentMethodBankName) || !ValidatorHelpers.IsTextLengthValid(KYCPaymentMethodBankName))
				{
					failures.Add(new ValidationFailure("KYCPaymentMethodBankName", "Validation failed."));
				}
			}
			// The IBAN gets the same presence and length test as any other text answer. This
			// method applies no checksum or format test to it.
			if (KYCPaymentMethodBankTransfer)
			{
				if (string.IsNullOrEmpty(KYCPaymentMethodIBAN) || !ValidatorHelpers.IsTextLengthValid(KYCPaymentMethodIBAN))
				{
					failures.Add(new ValidationFailure("KYCPaymentMethodIBAN", "Validation failed."));
				}
			}
			// The holder type decides the mutual-account branch below. An empty type fails here
			// and also skips every mutual-account block, since null is not equal to
			// "MUTUAL_ACCOUNT".
			if (KYCPaymentMethodBankTransfer)
			{
				if (string.IsNullOrEmpty(KYCPaymentMethodAccountHolderType) || !ValidatorHelpers.IsTextLengthValid(KYCPaymentMethodAccountHolderType))
				{
					failures.Add(new ValidationFailure("KYCPaymentMethodAccountHolderType", "Validation failed."));
				}
			}
			// Mutual-account branch: surname, incorporation date, street, postcode, country and
			// relation are required. Traced: flag true, type "MUTUAL_ACCOUNT" and everything empty
			// gives five text failures, plus the date failure if IsValidDate rejects its value.
			// The first name adds none.
			if (KYCPaymentMethodBankTransfer && KYCPaymentMethodBankTransfer && KYCPaymentMethodAccountHolderType == "MUTUAL_ACCOUNT")
			{
				if (string.IsNullOrEmpty(KYCPaymentMethodAccountHolderSurname) || !ValidatorHelpers.IsTextLengthValid(KYCPaymentMethodAccountHolderSurname))
				{
					failures.Add(new ValidationFailure("KYCPaymentMethodAccountHolderSurname", "Validation failed."));
				}
			}
			if (KYCPaymentMethodBankTransfer && KYCPaymentMethodBankTransfer && KYCPaymentMethodAccountHolderType == "MUTUAL_ACCOUNT")
			{
				// The first name is optional because this test is inverted to non-empty && invalid
				// length. An empty or null first name passes, and only a supplied name that breaks
				// the length rule fails.
				if (!string.IsNullOrEmpty(KYCPaymentMethodAccountHolderFirstName) && !ValidatorHelpers.IsTextLengthValid(KYCPaymentMethodAccountHolderFirstName))
				{
					failures.Add(new ValidationFailure("KYCPaymentMethodAccountHolderFirstName", "Validation failed."));
				}
			}
			// Incorporation date for a mutual account, checked through IsValidDate.
			if (KYCPaymentMethodBankTransfer && KYCPaymentMethodBankTransfer && KYCPaymentMethodAccountHolderType == "MUTUAL_ACCOUNT")
			{
				if (!ValidatorHelpers.IsValidDate(KYCPaymentMethodIncorporationDate))
				{
					failures.Add(new ValidationFailure("KYCPaymentMethodIncorporationDate", "Validation failed."));
				}
			}
			// Street for a mutual account, required under the same condition as the surname.
			if (KYCPaymentMethodBankTransfer && KYCPaymentMethodBankTransfer && KYCPaymentMethodAccountHolderType == "MUTUAL_ACCOUNT")
			{
				if (string.IsNullOrEmpty(KYCPaymentMethodAccountHolderStreet) || !ValidatorHelpers.IsTextLengthValid(KYCPaymentMethodAccountHolderStreet))
				{
					failures.Add(new ValidationFailure("KYCPaymentMethodAccountHolderStreet", "Validation failed."));
				}
			}
			if (KYCPaymentMethodBankTransfer && KYCPaymentMethodBankTransfer && KYCPaymentMethodAccountHolderType == "MUTUAL_ACCOUNT")
			{
				if (string.IsNullOrEmpty(KYCPaymentMethodAccountHolderPostcode) || !ValidatorHelpers.IsTextLengthValid(KYCPaymentMethodAccountHolderPostcode))
				{
					failures.Add(new ValidationFailure("KYCPaymentMethodAccountHolderPostcode", "Validation failed."));
				}
			}
			if (KYCPaymentMethodBankTransfer && KYCPaymentMethodBankTransfer && KYCPaymentMethodAccountHolderType == "MUTUAL_ACCOUNT")
			{
				if (string.IsNullOrEmpty(KYCPaymentMethodAccountHolderCountry) || !ValidatorHelpers.IsTextLengthValid(KYCPaymentMethodAccountHolderCountry))
				{
					failures.Add(new ValidationFailure("KYCPaymentMethodAccountHolderCountry", "Validation failed."));
				}
			}
			// Relation to the account holder, the last of the mutual-account requirements.
			if (KYCPaymentMethodBankTransfer && KYCPaymentMethodBankTransfer && KYCPaymentMethodAccountHolderType == "MUTUAL_ACCOUNT")
			{
				if (string.IsNullOrEmpty(KYCPaymentMethodAccountHolderRelation) || !ValidatorHelpers.IsTextLengthValid(KYCPaymentMethodAccountHolderRelation))
				{
					failures.Add(new ValidationFailure("KYCPaymentMethodAccountHolderRelation", "Validation failed."));
				}
			}
			// Account type is required for every bank transfer, mutual or not.
			if (KYCPaymentMethodBankTransfer)
			{
				if (string.IsNullOrEmpty(KYCPaymentMethodAccountType) || !ValidatorHelpers.IsTextLengthValid(KYCPaymentMethodAccountType))
				{
					failures.Add(new ValidationFailure("KYCPaymentMethodAccountType", "Validation failed."));
				}
			}

			#endregion

			#region KYC - Payment Method - Other

			// The other payment method requires only a name, and it is checked whether or not the
			// bank-transfer flag is also true.
			if (KYCPaymentMethodOther)
			{
				if (string.IsNullOrEmpty(KYCPaymentMethodOtherName) || !ValidatorHelpers.IsTextLengthValid(KYCPaymentMethodOtherName))
				{
					failures.Add(new ValidationFailure("KYCPaymentMethodOtherName", "Validation failed."));
				}
			}

			#endregion

			#endregion

			#region KYC - Politean

			// Required for every entity. This is the only check in the method with no gating
			// condition.
			if (string.IsNullOrEmpty(KYCPoliticallyExposedPerson) || !ValidatorHelpers.IsTextLengthValid(KYCPoliticallyExposedPerson))
			{
				failures.Add(new ValidationFailure("KYCPoliticallyExposedPerson", "Validation failed."));
			}
			// Duration, country and organisation are required for any answer other than exactly
			// "NO". Traced: a null answer gives the failure above plus up to three here, four in
			// all. "YES" gives the three here but none of the relative answers, and "NO" gives
			// none of them.
			if (KYCPoliticallyExposedPerson != "NO")
			{
				if (string.IsNullOrEmpty(KYCPoliticallyExposedPersonDuration) || !ValidatorHelpers.IsTextLengthValid(KYCPoliticallyExposedPersonDuration))
				{
					failures.Add(new ValidationFailure("KYCPoliticallyExposedPersonDuration", "Validation failed."));
				}
			}
			// Country of exposure, under the same not-"NO" condition as duration.
			if (KYCPoliticallyExposedPerson != "NO")
			{
				if (string.IsNullOrEmpty(KYCPoliticallyExposedPersonCountry) || !ValidatorHelpers.IsTextLengthValid(KYCPoliticallyExposedPersonCountry))
				{
					failures.Add(new ValidationFailure("KYCPoliticallyExposedPersonCountry", "Validation failed."));
				}
			}
			// Organisation, the third answer demanded by any answer other than "NO".
			if (KYCPoliticallyExposedPerson != "NO")
			{
				if (string.IsNullOrEmpty(KYCPoliticallyExposedPersonOrganisation) || !ValidatorHelpers.IsTextLengthValid(KYCPoliticallyExposedPersonOrganisation))
				{
					failures.Add(new ValidationFailure("KYCPoliticallyExposedPersonOrganisation", "Validation failed."));
				}
			}
			// First name, date of birth, nationality and relationship are demanded only for
			// "YES_RELATIVE". They come on top of the three answers above, since "YES_RELATIVE" is
			// also not "NO". That answer with everything empty yields six text failures, plus one
			// for the date if IsValidDate rejects it.
			if (KYCPoliticallyExposedPerson == "YES_RELATIVE")
			{
				if (string.IsNullOrEmpty(KYCPoliticallyExposedPersonFirstName) || !ValidatorHelpers.IsTextLengthValid(KYCPoliticallyExposedPersonFirstName))
				{
					failures.Add(new ValidationFailure("KYCPoliticallyExposedPersonFirstName", "Validation failed."));
				}
			}
			if (KYCPoliticallyExposedPerson == "YES_RELATIVE")
			{
				// Relative's date of birth, using the lower-case-d key as read.
				if (!ValidatorHelpers.IsValidDate(KYCPoliticallyExposedPersondateOfBirth))
				{
					failures.Add(new ValidationFailure("KYCPoliticallyExposedPersondateOfBirth", "Validation failed."));
				}
			}
			if (KYCPoliticallyExposedPerson == "YES_RELATIVE")
			{
				if (string.IsNullOrEmpty(KYCPoliticallyExposedPersonNationality) || !ValidatorHelpers.IsTextLengthValid(KYCPoliticallyExposedPersonNationality))
				{
					failures.Add(new ValidationFailure("KYCPoliticallyExposedPersonNationality", "Validation failed."));
				}
			}
			// Relationship to the exposed person, the last rule in the method.
			if (KYCPoliticallyExposedPerson == "YES_RELATIVE")
			{
				if (string.IsNullOrEmpty(KYCPoliticallyExposedPersonRelationship) || !ValidatorHelpers.IsTextLengthValid(KYCPoliticallyExposedPersonRelationship))
				{
					failures.Add(new ValidationFailure("KYCPoliticallyExposedPersonRelationship", "Validation failed."));
				}
			}

			#endregion

			// Wraps the collected list. Callers read the outcome from the result, whose IsValid is
			// false as soon as any block above added a failure.
			return new ValidationResult(failures);
		}
	}
}
