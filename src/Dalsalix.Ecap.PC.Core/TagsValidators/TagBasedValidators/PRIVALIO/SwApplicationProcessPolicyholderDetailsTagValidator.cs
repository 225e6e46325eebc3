/*
 * Validates the policyholder-details section of an entity. Every field value is read up front via
 * JsonHelpers.GetValue, then a sequence of independent checks appends a ValidationFailure keyed by
 * property name for each failing field. Most text fields are required and must pass
 * ValidatorHelpers.IsTextLengthValid. Other fields become required only when a related field holds
 * "Other" or "YES", or when a tax identification number is left empty. Tax residence is handled as
 * a primary entry plus three further slots, which are examined only when
 * CorrespondenceAddressSoleTax is false. All failures are collected and returned together in one
 * ValidationResult.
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
	/// Keeps no state between calls; each call to IsSatisfiedby builds its own failure list from
	/// the entity passed in.
	/// </summary>
	public class SwApplicationProcessPolicyholderDetailsTagValidator: ITagSpecificValidator
	{
		
		/// <summary>
		/// Yields a ValidationResult whose errors follow the order of the checks below; an empty
		/// list means the entity passed every applicable check.
		/// </summary>
		public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
		    // Every check below appends to this list and none returns early, so one call reports
		    // all failing fields together.
		    var validationFailures = new List<ValidationFailure>();
				    var ContractNumber = JsonHelpers.GetValue<string>(entity, "ContractNumber");
				    var AppPHDSalutation = JsonHelpers.GetValue<string>(entity, "AppPHDSalutation");
				    var SurnameCorporateName = JsonHelpers.GetValue<string>(entity, "SurnameCorporateName");
				    var FirstName = JsonHelpers.GetValue<string>(entity, "FirstName");
				    var IsFirstNameNotApplicable = JsonHelpers.GetValue<bool>(entity, "IsFirstNameNotApplicable");
				    var StreetNameAndNumber = JsonHelpers.GetValue<string>(entity, "StreetNameAndNumber");
				    var PostcodeAndTownCity = JsonHelpers.GetValue<string>(entity, "PostcodeAndTownCity");
				    var CountryOfResidenceRegisteredOffice = JsonHelpers.GetValue<string>(entity, "CountryOfResidenceRegisteredOffice");
				    var OtherCountryOfResidenceRegisteredOffice = JsonHelpers.GetValue<string>(entity, "OtherCountryOfResidenceRegisteredOffice");
				    // The date of birth or incorporation is read as a DateTime rather than text,
				    // so it goes through ValidatorHelpers.IsValidDateOfBirth instead of the
				    // empty-and-length pattern.
				    var CorrespondenceAddressDateOfBirthIncorporation = JsonHelpers.GetValue<DateTime>(entity, "CorrespondenceAddressDateOfBirthIncorporation");
				    var CorrespondenceAddressPlaceOfBirthIncorporation = JsonHelpers.GetValue<string>(entity, "CorrespondenceAddressPlaceOfBirthIncorporation");
				    var Nationality = JsonHelpers.GetValue<string>(entity, "Nationality");
				    var OtherNationality = JsonHelpers.GetValue<string>(entity, "OtherNationality");
				    var CorrespondenceAddressCountryOfTaxResidence = JsonHelpers.GetValue<string>(entity, "CorrespondenceAddressCountryOfTaxResidence");
				    var CorrespondenceAddressTaxIdentificationNumber2 = JsonHelpers.GetValue<string>(entity, "CorrespondenceAddressTaxIdentificationNumber2");
				    var CorrespondenceAddressReasonForTIN = JsonHelpers.GetValue<string>(entity, "CorrespondenceAddressReasonForTIN");
				    var CorrespondenceAddressReasonForTINExplain = JsonHelpers.GetValue<string>(entity, "CorrespondenceAddressReasonForTINExplain");
				    // A boolean that decides whether the three extra tax-residence slots (suffixes
				    // 02 to 04) are examined at all.
				    var CorrespondenceAddressSoleTax = JsonHelpers.GetValue<bool>(entity, "CorrespondenceAddressSoleTax");
				    var CorrespondenceAddressCountryOfTaxResidence02 = JsonHelpers.GetValue<string>(entity, "CorrespondenceAddressCountryOfTaxResidence02");
				    var CorrespondenceAddressTaxIdentificationNumber202 = JsonHelpers.GetValue<string>(entity, "CorrespondenceAddressTaxIdentificationNumber202");
				    var CorrespondenceAddressReasonForTIN02 = JsonHelpers.GetValue<string>(entity, "CorrespondenceAddressReasonForTIN02");
				    var CorrespondenceAddressReasonForTINExplain02 = JsonHelpers.GetValue<string>(entity, "CorrespondenceAddressReasonForTINExplain02");
				    var CorrespondenceAddressCountryOfTaxResidence03 = JsonHelpers.GetValue<string>(entity, "CorrespondenceAddressCountryOfTaxResidence03");
				    var CorrespondenceAddressTaxIdentificationNumber203 = JsonHelpers.GetValue<string>(entity, "CorrespondenceAddressTaxIdentificationNumber203");
				    var CorrespondenceAddressReasonForTIN03 = JsonHelpers.GetValue<string>(entity, "CorrespondenceAddressReasonForTIN03");
				    var CorrespondenceAddressReasonForTINExplain03 = JsonHelpers.GetValue<string>(entity, "CorrespondenceAddressReasonForTINExplain03");
				    var CorrespondenceAddressCountryOfTaxResidence04 = JsonHelpers.GetValue<string>(entity, "CorrespondenceAddressCountryOfTaxResidence04");
				    var CorrespondenceAddressTaxIdentificationNumber204 = JsonHelpers.GetValue<string>(entity, "CorrespondenceAddressTaxIdentificationNumber204");
				    var CorrespondenceAddressReasonForTIN04 = JsonHelpers.GetValue<string>(entity, "CorrespondenceAddressReasonForTIN04");
				    var CorrespondenceAddressReasonForTINExplain04 = JsonHelpers.GetValue<string>(entity, "CorrespondenceAddressReasonForTINExplain04");
				    var CorrespondenceAddressMaritalStatus = JsonHelpers.GetValue<string>(entity, "CorrespondenceAddressMaritalStatus");
				    var CorrespondenceAddressOccupation = JsonHelpers.GetValue<string>(entity, "CorrespondenceAddressOccupation");
				    var Telephone = JsonHelpers.GetValue<string>(entity, "Telephone");
				    var Mobile = JsonHelpers.GetValue<string>(entity, "Mobile");
				    var IsMobileAvailable = JsonHelpers.GetValue<bool>(entity, "IsMobileAvailable");
				    var Email = JsonHelpers.GetValue<string>(entity, "Email");
				    var IsEmailAvailable = JsonHelpers.GetValue<bool>(entity, "IsEmailAvailable");
				    var RequestsByEmailOrFax = JsonHelpers.GetValue<string>(entity, "RequestsByEmailOrFax");
				    var RequestByEmailAddress = JsonHelpers.GetValue<string>(entity, "RequestByEmailAddress");
				// Required-text pattern: null or empty fails, and a non-empty value must also pass
				// the length helper; IsNullOrEmpty runs first, so the helper never receives null.
				if((string.IsNullOrEmpty(ContractNumber)  || !ValidatorHelpers.IsTextLengthValid(ContractNumber))){validationFailures.Add(new ValidationFailure("ContractNumber", "Validation failed."));}
				if((string.IsNullOrEmpty(AppPHDSalutation)  || !ValidatorHelpers.IsTextLengthValid(AppPHDSalutation))){validationFailures.Add(new ValidationFailure("AppPHDSalutation", "Validation failed."));}
				if((string.IsNullOrEmpty(SurnameCorporateName)  || !ValidatorHelpers.IsTextLengthValid(SurnameCorporateName))){validationFailures.Add(new ValidationFailure("SurnameCorporateName", "Validation failed."));}
				// When the first name is flagged not applicable, its value is skipped entirely and
				// any content is accepted.
				if(IsFirstNameNotApplicable==false)
				{if((string.IsNullOrEmpty(FirstName)  || !ValidatorHelpers.IsTextLengthValid(FirstName))){validationFailures.Add(new ValidationFailure("FirstName", "Validation failed."));}
				}
				if((string.IsNullOrEmpty(StreetNameAndNumber)  || !ValidatorHelpers.IsTextLengthValid(StreetNameAndNumber))){validationFailures.Add(new ValidationFailure("StreetNameAndNumber", "Validation failed."));}
				if((string.IsNullOrEmpty(PostcodeAndTownCity)  || !ValidatorHelpers.IsTextLengthValid(PostcodeAndTownCity))){validationFailures.Add(new ValidationFailure("PostcodeAndTownCity", "Validation failed."));}
				if((string.IsNullOrEmpty(CountryOfResidenceRegisteredOffice)  || !ValidatorHelpers.IsTextLengthValid(CountryOfResidenceRegisteredOffice))){validationFailures.Add(new ValidationFailure("CountryOfResidenceRegisteredOffice", "Validation failed."));}
				// Only the exact value "Other" makes the free-text alternative required. For
				// example, "Other" with an empty OtherCountryOfResidenceRegisteredOffice fails,
				// while any other country leaves that field unchecked.
				if(!string.IsNullOrEmpty(CountryOfResidenceRegisteredOffice) && CountryOfResidenceRegisteredOffice == "Other")
				{if((string.IsNullOrEmpty(OtherCountryOfResidenceRegisteredOffice)  || !ValidatorHelpers.IsTextLengthValid(OtherCountryOfResidenceRegisteredOffice))){validationFailures.Add(new ValidationFailure("OtherCountryOfResidenceRegisteredOffice", "Validation failed."));}
				}
				// The date check has no emptiness guard; whatever DateTime was read, including a
				// default value, is judged only by IsValidDateOfBirth.
				if((!ValidatorHelpers.IsValidDateOfBirth(CorrespondenceAddressDateOfBirthIncorporation)))
				{
				validationFailures.Add(new ValidationFailure("CorrespondenceAddressDateOfBirthIncorporation", "Validation failed."));
				}
				if((string.IsNullOrEmpty(CorrespondenceAddressPlaceOfBirthIncorporation)  || !ValidatorHelpers.IsTextLengthValid(CorrespondenceAddressPlaceOfBirthIncorporation))){validationFailures.Add(new ValidationFailure("CorrespondenceAddressPlaceOfBirthIncorporation", "Validation failed."));}
				if((string.IsNullOrEmpty(Nationality)  || !ValidatorHelpers.IsTextLengthValid(Nationality))){validationFailures.Add(new ValidationFailure("Nationality", "Validation failed."));}
				// Same "Other" rule as the country of residence, without the explicit null guard;
				// a null Nationality simply does not equal "Other".
				if(Nationality == "Other")
				{if((string.IsNullOrEmpty(OtherNationality)  || !ValidatorHelpers.IsTextLengthValid(OtherNationality))){validationFailures.Add(new ValidationFailure("OtherNationality", "Validation failed."));}
				}
				// The primary country of tax residence is always required, unlike the extra slots,
				// which are only checked when filled.
				if((string.IsNullOrEmpty(CorrespondenceAddressCountryOfTaxResidence)  || !ValidatorHelpers.IsTextLengthValid(CorrespondenceAddressCountryOfTaxResidence))){validationFailures.Add(new ValidationFailure("CorrespondenceAddressCountryOfTaxResidence", "Validation failed."));}
				// The primary TIN is optional here: an empty value passes, and only a non-empty
				// value is sent to the length check.
				if((!string.IsNullOrEmpty(CorrespondenceAddressTaxIdentificationNumber2)  && !ValidatorHelpers.IsTextLengthValid(CorrespondenceAddressTaxIdentificationNumber2))){validationFailures.Add(new ValidationFailure("CorrespondenceAddressTaxIdentificationNumber2", "Validation failed."));}
				// A missing TIN makes a reason required instead, so the primary tax entry must
				// carry either a TIN or a reason.
				if(string.IsNullOrEmpty(CorrespondenceAddressTaxIdentificationNumber2))
				{if((string.IsNullOrEmpty(CorrespondenceAddressReasonForTIN)  || !ValidatorHelpers.IsTextLengthValid(CorrespondenceAddressReasonForTIN))){validationFailures.Add(new ValidationFailure("CorrespondenceAddressReasonForTIN", "Validation failed."));}
				}
				// The explanation is needed only when the TIN is empty and the reason is exactly
				// "UNABLE_TO_OBTAIN_TIN". For example, an empty TIN with that reason and a blank
				// explanation fails, while a supplied TIN makes the reason and explanation
				// irrelevant.
				if(string.IsNullOrEmpty(CorrespondenceAddressTaxIdentificationNumber2) && CorrespondenceAddressReasonForTIN == "UNABLE_TO_OBTAIN_TIN")
				{if((string.IsNullOrEmpty(CorrespondenceAddressReasonForTINExplain)  || !ValidatorHelpers.IsTextLengthValid(CorrespondenceAddressReasonForTINExplain))){validationFailures.Add(new ValidationFailure("CorrespondenceAddressReasonForTINExplain", "Validation failed."));}
				}
				// Extra tax residences 02 to 04 are examined only when
				// CorrespondenceAddressSoleTax is false; a true value skips all three slots,
				// whatever they contain.
				if(CorrespondenceAddressSoleTax == false)
				{
				// A slot counts as active once either its country or its TIN is filled; a fully
				// empty slot is ignored, so unused slots never produce failures.
				if(!string.IsNullOrEmpty(CorrespondenceAddressCountryOfTaxResidence02) || !string.IsNullOrEmpty(CorrespondenceAddressTaxIdentificationNumber202))
				{
				// Within an active slot the country is required, so a TIN entered without a
				// country fails on the country key.
				if((string.IsNullOrEmpty(CorrespondenceAddressCountryOfTaxResidence02)  || !ValidatorHelpers.IsTextLengthValid(CorrespondenceAddressCountryOfTaxResidence02))){validationFailures.Add(new ValidationFailure("CorrespondenceAddressCountryOfTaxResidence02", "Validation failed."));}
				// As with the primary entry, the slot's TIN may be empty, and only a non-empty TIN
				// must pass the length helper.
				if((!string.IsNullOrEmpty(CorrespondenceAddressTaxIdentificationNumber202)  && !ValidatorHelpers.IsTextLengthValid(CorrespondenceAddressTaxIdentificationNumber202))){validationFailures.Add(new ValidationFailure("CorrespondenceAddressTaxIdentificationNumber202", "Validation failed."));}
				// An empty TIN in an active slot requires a reason. For example, country filled
				// and TIN empty with no reason adds a failure keyed
				// CorrespondenceAddressReasonForTIN02.
				if(string.IsNullOrEmpty(CorrespondenceAddressTaxIdentificationNumber202))
				{if((string.IsNullOrEmpty(CorrespondenceAddressReasonForTIN02)  || !ValidatorHelpers.IsTextLengthValid(CorrespondenceAddressReasonForTIN02))){validationFailures.Add(new ValidationFailure("CorrespondenceAddressReasonForTIN02", "Validation failed."));}
				}
				// Same rule as the primary explanation, with the two conditions written in the
				// other order; both must hold, so the order does not change the outcome.
				if(CorrespondenceAddressReasonForTIN02 == "UNABLE_TO_OBTAIN_TIN" && string.IsNullOrEmpty(CorrespondenceAddressTaxIdentificationNumber202))
				{if((string.IsNullOrEmpty(CorrespondenceAddressReasonForTINExplain02)  || !ValidatorHelpers.IsTextLengthValid(CorrespondenceAddressReasonForTINExplain02))){validationFailures.Add(new ValidationFailure("CorrespondenceAddressReasonForTINExplain02", "Validation failed."));}
				}
				}
				// Slots 03 and 04 repeat the slot-02 logic with their own suffixed keys. They are
				// independent, so slot 04 can be filled while slot 03 is left empty.
				if(!string.IsNullOrEmpty(CorrespondenceAddressCountryOfTaxResidence03) || !string.IsNullOrEmpty(CorrespondenceAddressTaxIdentificationNumber203))
				{
				if((string.IsNullOrEmpty(CorrespondenceAddressCountryOfTaxResidence03)  || !ValidatorHelpers.IsTextLengthValid(CorrespondenceAddressCountryOfTaxResidence03))){validationFailures.Add(new ValidationFailure("CorrespondenceAddressCountryOfTaxResidence03", "Validation failed."));}
				if((!string.IsNullOrEmpty(CorrespondenceAddressTaxIdentificationNumber203)  && !ValidatorHelpers.IsTextLengthValid(CorrespondenceAddressTaxIdentificationNumber203))){validationFailures.Add(new ValidationFailure("CorrespondenceAddressTaxIdentificationNumber203", "Validation failed."));}
				if(string.IsNullOrEmpty(CorrespondenceAddressTaxIdentificationNumber203))
				{if((string.IsNullOrEmpty(CorrespondenceAddressReasonForTIN03)  || !ValidatorHelpers.IsTextLengthValid(CorrespondenceAddressReasonForTIN03))){validationFailures.Add(new ValidationFailure("CorrespondenceAddressReasonForTIN03", "Validation failed."));}
				}
				if(CorrespondenceAddressReasonForTIN03 == "UNABLE_TO_OBTAIN_TIN" && string.IsNullOrEmpty(CorrespondenceAddressTaxIdentificationNumber203))
				{if((string.IsNullOrEmpty(CorrespondenceAddressReasonForTINExplain03)  || !ValidatorHelpers.IsTextLengthValid(CorrespondenceAddressReasonForTINExplain03))){validationFailures.Add(new ValidationFailure("CorrespondenceAddressReasonForTINExplain03", "Validation failed."));}
				}
				}
				// The last slot, with the same activation rule: a country or TIN must be present
				// before anything in it is checked.
				if(!string.IsNullOrEmpty(CorrespondenceAddressCountryOfTaxResidence04) || !string.IsNullOrEmpty(CorrespondenceAddressTaxIdentificationNumber204))
				{
				if((string.IsNullOrEmpty(CorrespondenceAddressCountryOfTaxResidence04)  || !ValidatorHelpers.IsTextLengthValid(CorrespondenceAddressCountryOfTaxResidence04))){validationFailures.Add(new ValidationFailure("CorrespondenceAddressCountryOfTaxResidence04", "Validation failed."));}
				if((!string.IsNullOrEmpty(CorrespondenceAddressTaxIdentificationNumber204)  && !ValidatorHelpers.IsTextLengthValid(CorrespondenceAddressTaxIdentificationNumber204))){validationFailures.Add(new ValidationFailure("CorrespondenceAddressTaxIdentificationNumber204", "Validation failed."));}
				if(string.IsNullOrEmpty(CorrespondenceAddressTaxIdentificationNumber204))
				{if((string.IsNullOrEmpty(CorrespondenceAddressReasonForTIN04)  || !ValidatorHelpers.IsTextLengthValid(CorrespondenceAddressReasonForTIN04))){validationFailures.Add(new ValidationFailure("CorrespondenceAddressReasonForTIN04", "Validation failed."));}
				}
				if(CorrespondenceAddressReasonForTIN04 == "UNABLE_TO_OBTAIN_TIN" && string.IsNullOrEmpty(CorrespondenceAddressTaxIdentificationNumber204))
				{if((string.IsNullOrEmpty(CorrespondenceAddressReasonForTINExplain04)  || !ValidatorHelpers.IsTextLengthValid(CorrespondenceAddressReasonForTINExplain04))){validationFailures.Add(new ValidationFailure("CorrespondenceAddressReasonForTINExplain04", "Validation failed."));}
				}
				}
				}
				// Marital status and occupation are always required, regardless of the
				// tax-residence answers above.
				if((string.IsNullOrEmpty(CorrespondenceAddressMaritalStatus)  || !ValidatorHelpers.IsTextLengthValid(CorrespondenceAddressMaritalStatus))){validationFailures.Add(new ValidationFailure("CorrespondenceAddressMaritalStatus", "Validation failed."));}
				if((string.IsNullOrEmpty(CorrespondenceAddressOccupation)  || !ValidatorHelpers.IsTextLengthValid(CorrespondenceAddressOccupation))){validationFailures.Add(new ValidationFailure("CorrespondenceAddressOccupation", "Validation failed."));}
				if((string.IsNullOrEmpty(Telephone)  || !ValidatorHelpers.IsTextLengthValid(Telephone) || !ValidatorHelpers.IsValidTelephoneNumber(Telephone)))
				{
				if((!ValidatorHelpers.IsValidTelephoneNumber(Telephone)))
				{
				validationFailures.Add(new ValidationFailure("Telephone", "Validation failed."));
				}
				}
				if(IsMobileAvailable == false)
				{
				if((string.IsNullOrEmpty(Mobile)  || !ValidatorHelpers.IsTextLengthValid(Mobile) || !ValidatorHelpers.IsValidPhoneNumber(Mobile)))
				{
				if((!ValidatorHelpers.IsValidPhoneNumber(Mobile)))
				{
				validationFailures.Add(new ValidationFailure("Mobile", "Mobile number not valid."));
				}
				}
				}
				if(IsEmailAvailable == false)
				{
				if((string.IsNullOrEmpty(Email)  || !ValidatorHelpers.IsTextLengthValid(Email) || !ValidatorHelpers.IsValidEmail(Email)))
				{
				if((!ValidatorHelpers.IsValidEmail(Email)))
				{
				validationFailures.Add(new ValidationFailure("Email", "Email is not valid."));
				}
				}
				}
				// RequestsByEmailOrFax must be non-empty text; no closed list is enforced, but
				// only the exact value "YES" triggers the address requirement below.
				if((string.IsNullOrEmpty(RequestsByEmailOrFax)  || !ValidatorHelpers.IsTextLengthValid(RequestsByEmailOrFax))){validationFailures.Add(new ValidationFailure("RequestsByEmailOrFax", "Validation failed."));}
				// When the value is "YES", the request address must be present and pass the length
				// helper; it is not passed to IsValidEmail.
				if(!string.IsNullOrEmpty(RequestsByEmailOrFax) && RequestsByEmailOrFax == "YES")
				{if((string.IsNullOrEmpty(RequestByEmailAddress)  || !ValidatorHelpers.IsTextLengthValid(RequestByEmailAddress))){validationFailures.Add(new ValidationFailure("RequestByEmailAddress", "Validation failed."));}
				}
		 // Failed checks never throw; they are only reported through the returned result.
		 return new ValidationResult(validationFailures); 
		}
	}
}
