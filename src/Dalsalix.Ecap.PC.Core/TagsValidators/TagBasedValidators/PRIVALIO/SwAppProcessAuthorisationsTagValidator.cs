/*
 * Validates the authorisation section of an entity. Every value it needs is read up front through
 * JsonHelpers.GetValue, and then a fixed sequence of independent checks runs. Each failing field
 * adds one ValidationFailure, keyed by the property name (with an AllowedValues suffix for
 * closed-list checks) and carrying the message "Validation failed.". The first policyholder's
 * details are checked only when AuthorisationDesignatedPolicyholder is exactly "YES", and the
 * second policyholder's only when that value and AuthorisationDesignatedPolicyholderAdd2nd are
 * both "YES". The disclosure confirmation is checked on every call, and no check stops the others,
 * so the result lists every failure at once.
 */
using FluentValidation.Results;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.TagValidator;
using System.Collections.Generic;
using TagValidators.MigratedFromWorkflow;


namespace TagValidators.TagBasedValidators.PRIVALIO
{
	/// <summary>
	/// Holds no fields, so one instance can validate any number of entities, and each call starts
	/// from a fresh, empty failure list.
	/// </summary>
	public class SwAppProcessAuthorisationsTagValidator: ITagSpecificValidator
	{
		
		/// <summary>
		/// Returns a ValidationResult built from the collected failures; an entity that passes
		/// every applicable check yields an empty error list, which FluentValidation reports as
		/// IsValid true.
		/// </summary>
		public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
		    // Checks append to this accumulator in source order, so the errors in the result
		    // follow the order of the if statements below.
		    var validationFailures = new List<ValidationFailure>();
				    // Values are read before any check runs, including values for sections that
				    // are skipped later; reading them adds no failures by itself.
				    var AuthorisationDesignatedPolicyholder = JsonHelpers.GetValue<string>(entity, "AuthorisationDesignatedPolicyholder");
				    var AuthorisationPolicyholderTitle = JsonHelpers.GetValue<string>(entity, "AuthorisationPolicyholderTitle");
				    var AuthorisationPolicyholderSurname = JsonHelpers.GetValue<string>(entity, "AuthorisationPolicyholderSurname");
				    var AuthorisationPolicyholderFirstName = JsonHelpers.GetValue<string>(entity, "AuthorisationPolicyholderFirstName");
				    // The Is...NotApplicable flags gate their matching value: when a flag is true,
				    // that field's check is skipped entirely, so an empty value is accepted.
				    var IsAuthorisationPolicyholderFirstNameNotApplicable = JsonHelpers.GetValue<bool>(entity, "IsAuthorisationPolicyholderFirstNameNotApplicable");
				    var AuthorisationPolicyholderStreetNameNumber = JsonHelpers.GetValue<string>(entity, "AuthorisationPolicyholderStreetNameNumber");
				    var AuthorisationPolicyholderPostCode = JsonHelpers.GetValue<string>(entity, "AuthorisationPolicyholderPostCode");
				    var AuthorisationPolicyholderCountry = JsonHelpers.GetValue<string>(entity, "AuthorisationPolicyholderCountry");
				    var AuthorisationPolicyholderTelephone = JsonHelpers.GetValue<string>(entity, "AuthorisationPolicyholderTelephone");
				    var AuthorisationPolicyholderMobileNumber = JsonHelpers.GetValue<string>(entity, "AuthorisationPolicyholderMobileNumber");
				    var IsAuthorisationPolicyholderMobileNumberNotApplicable = JsonHelpers.GetValue<bool>(entity, "IsAuthorisationPolicyholderMobileNumberNotApplicable");
				    var AuthorisationPolicyholderEmailAddress = JsonHelpers.GetValue<string>(entity, "AuthorisationPolicyholderEmailAddress");
				    var IsAuthorisationPolicyholderEmailAddressNotApplicable = JsonHelpers.GetValue<bool>(entity, "IsAuthorisationPolicyholderEmailAddressNotApplicable");
				    var AuthorisationPolicyholderIntermediaryNumber = JsonHelpers.GetValue<string>(entity, "AuthorisationPolicyholderIntermediaryNumber");
				    var IsAuthorisationPolicyholderIntermediaryNumberApplicable = JsonHelpers.GetValue<bool>(entity, "IsAuthorisationPolicyholderIntermediaryNumberApplicable");
				    var AuthorisationDesignatedPolicyholderAdd2nd = JsonHelpers.GetValue<string>(entity, "AuthorisationDesignatedPolicyholderAdd2nd");
				    var Authorisation2ndPolicyholderTitle = JsonHelpers.GetValue<string>(entity, "Authorisation2ndPolicyholderTitle");
				    var Authorisation2ndPolicyholderSurname = JsonHelpers.GetValue<string>(entity, "Authorisation2ndPolicyholderSurname");
				    var Authorisation2ndPolicyholderFirstName = JsonHelpers.GetValue<string>(entity, "Authorisation2ndPolicyholderFirstName");
				    var IsAuthorisation2ndPolicyholderFirstNameNotApplicable = JsonHelpers.GetValue<bool>(entity, "IsAuthorisation2ndPolicyholderFirstNameNotApplicable");
				    var Authorisation2ndPolicyholderStreetNameNumber = JsonHelpers.GetValue<string>(entity, "Authorisation2ndPolicyholderStreetNameNumber");
				    var Authorisation2ndPolicyholderPostCode = JsonHelpers.GetValue<string>(entity, "Authorisation2ndPolicyholderPostCode");
				    var Authorisation2ndPolicyholderCountry = JsonHelpers.GetValue<string>(entity, "Authorisation2ndPolicyholderCountry");
				    var Authorisation2ndPolicyholderTelephone = JsonHelpers.GetValue<string>(entity, "Authorisation2ndPolicyholderTelephone");
				    var Authorisation2ndPolicyholderMobileNumber = JsonHelpers.GetValue<string>(entity, "Authorisation2ndPolicyholderMobileNumber");
				    var IsAuthorisation2ndPolicyholderMobileNumberNotApplicable = JsonHelpers.GetValue<bool>(entity, "IsAuthorisation2ndPolicyholderMobileNumberNotApplicable");
				    var Authorisation2ndPolicyholderEmailAddress = JsonHelpers.GetValue<string>(entity, "Authorisation2ndPolicyholderEmailAddress");
				    var IsAuthorisation2ndPolicyholderEmailAddressNotApplicable = JsonHelpers.GetValue<bool>(entity, "IsAuthorisation2ndPolicyholderEmailAddressNotApplicable");
				    var Authorisation2ndPolicyholderIntermediaryNumber = JsonHelpers.GetValue<string>(entity, "Authorisation2ndPolicyholderIntermediaryNumber");
				    var IsAuthorisation2ndPolicyholderIntermediaryNumberApplicable = JsonHelpers.GetValue<bool>(entity, "IsAuthorisation2ndPolicyholderIntermediaryNumberApplicable");
				    var IsAuthorisationPolicyholderConfirmsDisclosing = JsonHelpers.GetValue<bool>(entity, "IsAuthorisationPolicyholderConfirmsDisclosing");
				// The match is exact and case-sensitive: "YES" and "NO" pass, while "yes", an
				// empty string or null all fail and add a failure keyed
				// AuthorisationDesignatedPolicyholderAllowedValues.
				if(!((new List<string>{"YES","NO"}).Contains(AuthorisationDesignatedPolicyholder)))
				{
				validationFailures.Add(new ValidationFailure("AuthorisationDesignatedPolicyholderAllowedValues", "Validation failed."));
				}
				// Only the literal "YES" opens the first-policyholder checks; "NO" or any value
				// rejected above skips this block, so an invalid choice produces just the single
				// AllowedValues failure.
				if(AuthorisationDesignatedPolicyholder == "YES")
				{
				// Same exact-match closed list as the designation check, here over the three
				// accepted titles; a null or differently cased title fails.
				if(!((new List<string>{"MR","MRS","LEGAL"}).Contains(AuthorisationPolicyholderTitle)))
				{
				validationFailures.Add(new ValidationFailure("AuthorisationPolicyholderTitleAllowedValues", "Validation failed."));
				}
				// This is the required-text pattern used throughout: null or empty fails, and a
				// non-empty value must also pass ValidatorHelpers.IsTextLengthValid. Because
				// string.IsNullOrEmpty runs first and || short-circuits, the helper is never
				// handed null. Whitespace-only text is not caught by IsNullOrEmpty and is left to
				// the length helper.
				if((string.IsNullOrEmpty(AuthorisationPolicyholderSurname)  || !ValidatorHelpers.IsTextLengthValid(AuthorisationPolicyholderSurname))){validationFailures.Add(new ValidationFailure("AuthorisationPolicyholderSurname", "Validation failed."));}
				// When the first name is flagged not applicable, its value is not examined at all,
				// so whatever it holds is accepted.
				if(IsAuthorisationPolicyholderFirstNameNotApplicable==false)
				{if((string.IsNullOrEmpty(AuthorisationPolicyholderFirstName)  || !ValidatorHelpers.IsTextLengthValid(AuthorisationPolicyholderFirstName))){validationFailures.Add(new ValidationFailure("AuthorisationPolicyholderFirstName", "Validation failed."));}
				}
				if((string.IsNullOrEmpty(AuthorisationPolicyholderStreetNameNumber)  || !ValidatorHelpers.IsTextLengthValid(AuthorisationPolicyholderStreetNameNumber))){validationFailures.Add(new ValidationFailure("AuthorisationPolicyholderStreetNameNumber", "Validation failed."));}
				if((string.IsNullOrEmpty(AuthorisationPolicyholderPostCode)  || !ValidatorHelpers.IsTextLengthValid(AuthorisationPolicyholderPostCode))){validationFailures.Add(new ValidationFailure("AuthorisationPolicyholderPostCode", "Validation failed."));}
				if((string.IsNullOrEmpty(AuthorisationPolicyholderCountry)  || !ValidatorHelpers.IsTextLengthValid(AuthorisationPolicyholderCountry))){validationFailures.Add(new ValidationFailure("AuthorisationPolicyholderCountry", "Validation failed."));}
				// The telephone is required whenever this block runs and must pass both the length
				// helper and IsValidPhoneNumber; for an empty value neither helper is called and
				// one failure is recorded.
				if((string.IsNullOrEmpty(AuthorisationPolicyholderTelephone) || !ValidatorHelpers.IsTextLengthValid(AuthorisationPolicyholderTelephone) || !ValidatorHelpers.IsValidPhoneNumber(AuthorisationPolicyholderTelephone)))
				{
				validationFailures.Add(new ValidationFailure("AuthorisationPolicyholderTelephone", "Validation failed."));
				}
				// The mobile number gets the same phone checks as the telephone, but only when its
				// not-applicable flag is false.
				if(IsAuthorisationPolicyholderMobileNumberNotApplicable==false)
				{
				if((string.IsNullOrEmpty(AuthorisationPolicyholderMobileNumber) || !ValidatorHelpers.IsTextLengthValid(AuthorisationPolicyholderMobileNumber) || !ValidatorHelpers.IsValidPhoneNumber(AuthorisationPolicyholderMobileNumber)))
				{
				validationFailures.Add(new ValidationFailure("AuthorisationPolicyholderMobileNumber", "Validation failed."));
				}
				}
				// The email follows the optional-by-flag pattern but is checked with IsValidEmail
				// rather than the phone helper.
				if(IsAuthorisationPolicyholderEmailAddressNotApplicable==false)
				{
				if((string.IsNullOrEmpty(AuthorisationPolicyholderEmailAddress) || !ValidatorHelpers.IsTextLengthValid(AuthorisationPolicyholderEmailAddress) || !ValidatorHelpers.IsValidEmail(AuthorisationPolicyholderEmailAddress)))
				{
				validationFailures.Add(new ValidationFailure("AuthorisationPolicyholderEmailAddress", "Validation failed."));
				}
				}
				if(IsAuthorisationPolicyholderIntermediaryNumberApplicable==false)
				{
				if((string.IsNullOrEmpty(AuthorisationPolicyholderIntermediaryNumber)  || !ValidatorHelpers.IsTextLengthValid(AuthorisationPolicyholderIntermediaryNumber))){validationFailures.Add(new ValidationFailure("AuthorisationPolicyholderIntermediaryNumber", "Validation failed."));}
				}
				// The add-second choice is validated only inside the first-policyholder block, so
				// when AuthorisationDesignatedPolicyholder is "NO" its value is never checked,
				// even if it is outside the YES/NO list.
				if(!((new List<string>{"YES","NO"}).Contains(AuthorisationDesignatedPolicyholderAdd2nd)))
				{
				validationFailures.Add(new ValidationFailure("AuthorisationDesignatedPolicyholderAdd2ndAllowedValues", "Validation failed."));
				}
				}
				// Re-tests the first choice because this block sits outside the first one. For
				// example, "YES"/"NO" runs only the first block, "NO"/"YES" runs neither, and
				// "YES"/"YES" runs both.
				if(AuthorisationDesignatedPolicyholder == "YES" && AuthorisationDesignatedPolicyholderAdd2nd == "YES")
				{
				// Mirrors the first-policyholder checks field for field, with failure keys
				// prefixed Authorisation2nd so the two sets of errors stay distinct in the result.
				if(!((new List<string>{"MR","MRS","LEGAL"}).Contains(Authorisation2ndPolicyholderTitle)))
				{
				validationFailures.Add(new ValidationFailure("Authorisation2ndPolicyholderTitleAllowedValues", "Validation failed."));
				}
				if((string.IsNullOrEmpty(Authorisation2ndPolicyholderSurname)  || !ValidatorHelpers.IsTextLengthValid(Authorisation2ndPolicyholderSurname))){validationFailures.Add(new ValidationFailure("Authorisation2ndPolicyholderSurname", "Validation failed."));}
				if(IsAuthorisation2ndPolicyholderFirstNameNotApplicable==false)
				{if((string.IsNullOrEmpty(Authorisation2ndPolicyholderFirstName)  || !ValidatorHelpers.IsTextLengthValid(Authorisation2ndPolicyholderFirstName))){validationFailures.Add(new ValidationFailure("Authorisation2ndPolicyholderFirstName", "Validation failed."));}
				}
				if((string.IsNullOrEmpty(Authorisation2ndPolicyholderStreetNameNumber)  || !ValidatorHelpers.IsTextLengthValid(Authorisation2ndPolicyholderStreetNameNumber))){validationFailures.Add(new ValidationFailure("Authorisation2ndPolicyholderStreetNameNumber", "Validation failed."));}
				if((string.IsNullOrEmpty(Authorisation2ndPolicyholderPostCode)  || !ValidatorHelpers.IsTextLengthValid(Authorisation2ndPolicyholderPostCode))){validationFailures.Add(new ValidationFailure("Authorisation2ndPolicyholderPostCode", "Validation failed."));}
				if((string.IsNullOrEmpty(Authorisation2ndPolicyholderCountry)  || !ValidatorHelpers.IsTextLengthValid(Authorisation2ndPolicyholderCountry))){validationFailures.Add(new ValidationFailure("Authorisation2ndPolicyholderCountry", "Validation failed."));}
				if((string.IsNullOrEmpty(Authorisation2ndPolicyholderTelephone) || !ValidatorHelpers.IsTextLengthValid(Authorisation2ndPolicyholderTelephone) || !ValidatorHelpers.IsValidPhoneNumber(Authorisation2ndPolicyholderTelephone)))
				{
				validationFailures.Add(new ValidationFailure("Authorisation2ndPolicyholderTelephone", "Validation failed."));
				}
				if(IsAuthorisation2ndPolicyholderMobileNumberNotApplicable==false)
				{
				if((string.IsNullOrEmpty(Authorisation2ndPolicyholderMobileNumber) || !ValidatorHelpers.IsTextLengthValid(Authorisation2ndPolicyholderMobileNumber) || !ValidatorHelpers.IsValidPhoneNumber(Authorisation2ndPolicyholderMobileNumber)))
				{
				validationFailures.Add(new ValidationFailure("Authorisation2ndPolicyholderMobileNumber", "Validation failed."));
				}
				}
				if(IsAuthorisation2ndPolicyholderEmailAddressNotApplicable==false)
				{
				if((string.IsNullOrEmpty(Authorisation2ndPolicyholderEmailAddress) || !ValidatorHelpers.IsTextLengthValid(Authorisation2ndPolicyholderEmailAddress) || !ValidatorHelpers.IsValidEmail(Authorisation2ndPolicyholderEmailAddress)))
				{
				validationFailures.Add(new ValidationFailure("Authorisation2ndPolicyholderEmailAddress", "Validation failed."));
				}
				}
				if(IsAuthorisation2ndPolicyholderIntermediaryNumberApplicable==false)
				{
				if((string.IsNullOrEmpty(Authorisation2ndPolicyholderIntermediaryNumber)  || !ValidatorHelpers.IsTextLengthValid(Authorisation2ndPolicyholderIntermediaryNumber))){validationFailures.Add(new ValidationFailure("Authorisation2ndPolicyholderIntermediaryNumber", "Validation failed."));}
				}
				}
				// Runs whatever the designation choices are: unless the confirmation flag is true,
				// a failure keyed IsAuthorisationPolicyholderConfirmsDisclosing is added.
				if(IsAuthorisationPolicyholderConfirmsDisclosing == false)
				{
				validationFailures.Add(new ValidationFailure("IsAuthorisationPolicyholderConfirmsDisclosing", "Validation failed."));
				}
		 // Failed checks never throw; they are only reported through the returned result.
		 return new ValidationResult(validationFailures); 
		}
	}
}
