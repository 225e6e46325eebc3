/*
 * Checks one entity's answers about up to four additional life-insured persons and returns every
 * failed field as a FluentValidation result. IsSatisfiedby first reads all values from the entity
 * through JsonHelpers, then runs a flat sequence of independent checks that each append at most
 * one failure. The checks form a chain of gates. IfInsurance and the "different life insured"
 * answer decide whether the first person's fields and the first "add another" answer are required.
 * After that, each person's "YES" flag decides whether the next person's fields and the next flag
 * are required. No check stops the run early.
 */
#region NameSpaces

using System;
using System.Collections.Generic;
using FluentValidation.Results;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.TagValidator;
using TagValidators.MigratedFromWorkflow;

#endregion

namespace TagValidators.TagBasedValidators.PRIVALIO
{
    /// <summary>
    /// Tag-specific validator holding no fields, so each call works only on the entity passed in
    /// and shares no state between calls. Every failure uses the same generic message, so callers
    /// tell failures apart only by the property name, which is the entity key that was read.
    /// </summary>
    public class AppProcessLifeInsuredLux : ITagSpecificValidator
    {
        /// <summary>
        /// Builds the result in three steps: load every key, evaluate each gated rule in source
        /// order, and wrap the collected failures. Because checks are independent, one bad entity
        /// can yield many failures at once. For example, a first person with "YES" but an empty
        /// salutation and an empty surname produces both "LISalutation" and "LISurname" failures.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            // Collects failures in the order the checks run, so the result lists them in that
            // order. If no check adds anything, the list is empty and the returned
            // ValidationResult reports IsValid as true.
            var errors = new List<ValidationFailure>();

            // All keys are read up front, even those that no active gate will look at, so the
            // later checks only compare local variables. String comparisons below use == with
            // literals, which is ordinal and case-sensitive and yields false for null without
            // throwing. So "yes" or a missing value never opens a "YES" gate.
            var liAddLifeInsuredDiff1 = JsonHelpers.GetValue<string>(entity, "LIAddLifeInsuredDifferent");
            var liSalutation1 = JsonHelpers.GetValue<string>(entity, "LISalutation");
            var liSurName1 = JsonHelpers.GetValue<string>(entity, "LISurname");
            var liFirstName1 = JsonHelpers.GetValue<string>(entity, "LIFirstName");
            var liStreetName1 = JsonHelpers.GetValue<string>(entity, "LIStreetName");
            var liPostcode1 = JsonHelpers.GetValue<string>(entity, "LIPostcode");
            var liCountry1 = JsonHelpers.GetValue<string>(entity, "LICountry");
            var liOtherCountry1 = JsonHelpers.GetValue<string>(entity, "LIOtherCountry");
            // The birth date is read as a DateTime rather than a string, so it gets no emptiness
            // test later. Whether it passes depends only on what ValidatorHelpers.IsValidDate
            // makes of the value GetValue returns.
            var liBirthDate1 = JsonHelpers.GetValue<DateTime>(entity, "LIBirthDate");
            var liPlaceOfBirth1 = JsonHelpers.GetValue<string>(entity, "LIPlaceOfBirth");
            var liNationality1 = JsonHelpers.GetValue<string>(entity, "LINationality");
            var liOtherNationality1 = JsonHelpers.GetValue<string>(entity, "LIOtherNationality");
            var liMaritalStatus1 = JsonHelpers.GetValue<string>(entity, "LIMaritalStatus");
            var liRelationship1 = JsonHelpers.GetValue<string>(entity, "LIRelationship");
            var liFirstNationality1 = JsonHelpers.GetValue<string>(entity, "LIFirstNationality");
            var thePolicyholderDeclaresAppoint1 = JsonHelpers.GetValue<string>(entity, "ThePolicyholderDeclaresAppoint");
            // The keys are offset by one from the variable suffixes. The flag stored under
            // "LIAddAnotherLifeInsured" (with no suffix) gates the second person's "2nd" fields,
            // and its failure is reported under that same unsuffixed key.
            var liAddAnotherLifeInsured2nd = JsonHelpers.GetValue<string>(entity, "LIAddAnotherLifeInsured");
            var liSalutation2 = JsonHelpers.GetValue<string>(entity, "LISalutation2nd");
            var liSurName2 = JsonHelpers.GetValue<string>(entity, "LISurname2nd");
            var liFirstName2 = JsonHelpers.GetValue<string>(entity, "LIFirstName2nd");
            var liStreetName2 = JsonHelpers.GetValue<string>(entity, "LIStreetName2nd");
            var liPostcode2 = JsonHelpers.GetValue<string>(entity, "LIPostcode2nd");
            var liCountry2 = JsonHelpers.GetValue<string>(entity, "LICountry2nd");
            var liOtherCountry2 = JsonHelpers.GetValue<string>(entity, "LIOtherCountry2nd");
            var liBirthDate2 = JsonHelpers.GetValue<DateTime>(entity, "LIBirthDate2nd");
            var liPlaceOfBirth2 = JsonHelpers.GetValue<string>(entity, "LIPlaceOfBirth2nd");
            var liNationality2 = JsonHelpers.GetValue<string>(entity, "LINationality2nd");
            var liOtherNationality2 = JsonHelpers.GetValue<string>(entity, "LIOtherNationality2nd");
            var liMaritalStatus2 = JsonHelpers.GetValue<string>(entity, "LIMaritalStatus2nd");
            var liRelationship2 = JsonHelpers.GetValue<string>(entity, "LIRelationship2nd");
            var liFirstNationality2 = JsonHelpers.GetValue<string>(entity, "LIFirstNationality2nd");
            var thePolicyholderDeclaresAppoint2 = JsonHelpers.GetValue<string>(entity, "ThePolicyholderDeclaresAppoint2");
            // Continuing the offset, the flag read from "LIAddAnotherLifeInsured2nd" gates the
            // "3rd" fields, and "LIAddAnotherLifeInsured3rd" gates the "4th" fields. Any failure
            // for such a flag is reported under the key it was read from, not under the variable's
            // number.
            var liAddAnotherLifeInsured3 = JsonHelpers.GetValue<string>(entity, "LIAddAnotherLifeInsured2nd");
            var liSalutation3 = JsonHelpers.GetValue<string>(entity, "LISalutation3rd");
            var liSurName3 = JsonHelpers.GetValue<string>(entity, "LISurname3rd");
            var liFirstName3 = JsonHelpers.GetValue<string>(entity, "LIFirstName3rd");
            var liStreetName3 = JsonHelpers.GetValue<string>(entity, "LIStreetName3rd");
            var liPostcode3 = JsonHelpers.GetValue<string>(entity, "LIPostcode3rd");
            var liCountry3 = JsonHelpers.GetValue<string>(entity, "LICountry3rd");
            var liOtherCountry3 = JsonHelpers.GetValue<string>(entity, "LIOtherCountry3rd");
            var liBirthDate3 = JsonHelpers.GetValue<DateTime>(entity, "LIBirthDate3rd");
            var liPlaceOfBirth3 = JsonHelpers.GetValue<string>(entity, "LIPlaceOfBirth3rd");
            var liNationality3 = JsonHelpers.GetValue<string>(entity, "LINationality3rd");
            var liOtherNationality3 = JsonHelpers.GetValue<string>(entity, "LIOtherNationality3rd");
            var liMaritalStatus3 = JsonHelpers.GetValue<string>(entity, "LIMaritalStatus3rd");
            var liRelationship3 = JsonHelpers.GetValue<string>(entity, "LIRelationship3rd");
            var liFirstNationality3 = JsonHelpers.GetValue<string>(entity, "LIFirstNationality3rd");
            var thePolicyholderDeclaresAppoint3 = JsonHelpers.GetValue<string>(entity, "ThePolicyholderDeclaresAppoint3");
            var liAddAnotherLifeInsured4 = JsonHelpers.GetValue<string>(entity, "LIAddAnotherLifeInsured3rd");
            var liSalutation4 = JsonHelpers.GetValue<string>(entity, "LISalutation4th");
            var liSurName4 = JsonHelpers.GetValue<string>(entity, "LISurname4th");
            var liFirstName4 = JsonHelpers.GetValue<string>(entity, "LIFirstName4th");
            var liStreetName4 = JsonHelpers.GetValue<string>(entity, "LIStreetName4th");
            var liPostcode4 = JsonHelpers.GetValue<string>(entity, "LIPostcode4th");
            var liCountry4 = JsonHelpers.GetValue<string>(entity, "LICountry4th");
            var liOtherCountry4 = JsonHelpers.GetValue<string>(entity, "LIOtherCountry4th");
            var liBirthDate4 = JsonHelpers.GetValue<DateTime>(entity, "LIBirthDate4th");
            var liPlaceOfBirth4 = JsonHelpers.GetValue<string>(entity, "LIPlaceOfBirth4th");
            var liNationality4 = JsonHelpers.GetValue<string>(entity, "LINationality4th");
            var liOtherNationality4 = JsonHelpers.GetValue<string>(entity, "LIOtherNationality4th");
            var liMaritalStatus4 = JsonHelpers.GetValue<string>(entity, "LIMaritalStatus4th");
            var liRelationship4 = JsonHelpers.GetValue<string>(entity, "LIRelationship4th");
            var liFirstNationality4 = JsonHelpers.GetValue<string>(entity, "LIFirstNationality4th");
            var thePolicyholderDeclaresAppoint4 = JsonHelpers.GetValue<string>(entity, "ThePolicyholderDeclaresAppoint4");
            // IfInsurance is compared only against the literals "INSURANCE_FALSE" and
            // "INSURANCE_TRUE". Any other value, including null, opens neither the first-person
            // gates nor the IfInsurance half of the gate before the second person.
            var ifInsurance = JsonHelpers.GetValue<string>(entity, "IfInsurance");

            // Only when IfInsurance is exactly "INSURANCE_FALSE" must the "different life insured"
            // answer be present. Otherwise that answer is not required, though it is still read
            // and can open later gates.
            if (ifInsurance == "INSURANCE_FALSE" && ifInsurance == "INSURANCE_FALSE")
            {
                // Required-field pattern used throughout: null or empty fails at once. Because ||
                // short-circuits, IsTextLengthValid is only called with a non-empty string, and
                // that helper alone decides the length bounds.
                if (string.IsNullOrEmpty(liAddLifeInsuredDiff1) || !ValidatorHelpers.IsTextLengthValid(liAddLifeInsuredDiff1))
                {
                    errors.Add(new ValidationFailure("LIAddLifeInsuredDifferent", "Validation failed."));
                }
            }

            // Every first-person field below repeats the same two-part gate: the answer must be
            // exactly "YES" and IfInsurance exactly "INSURANCE_FALSE". With "YES" and
            // "INSURANCE_TRUE", none of the first-person fields are checked.
            if (liAddLifeInsuredDiff1 == "YES" && ifInsurance == "INSURANCE_FALSE")
            {
                if (string.IsNullOrEmpty(liSalutation1) || !ValidatorHelpers.IsTextLengthValid(liSalutation1))
                {
                    errors.Add(new ValidationFailure("LISalutation", "Validation failed."));
                }
            }

            if (liAddLifeInsuredDiff1 == "YES" && ifInsurance == "INSURANCE_FALSE")
            {
                if (string.IsNullOrEmpty(liSurName1) || !ValidatorHelpers.IsTextLengthValid(liSurName1))
                {
                    errors.Add(new ValidationFailure("LISurname", "Validation failed."));
                }
            }

            if (liAddLifeInsuredDiff1 == "YES" && ifInsurance == "INSURANCE_FALSE")
            {
                // First name is optional, unlike the other text fields: an empty or null value
                // passes, and only a non-empty value is held to IsTextLengthValid. Changing && to
                // || here would make it required.
                if (!string.IsNullOrEmpty(liFirstName1) && !ValidatorHelpers.IsTextLengthValid(liFirstName1))
                {
                    errors.Add(new ValidationFailure("LIFirstName", "Validation failed."));
                }
            }

            if (liAddLifeInsuredDiff1 == "YES" && ifInsurance == "INSURANCE_FALSE")
            {
                if (string.IsNullOrEmpty(liStreetName1) || !ValidatorHelpers.IsTextLengthValid(liStreetName1))
                {
                    errors.Add(new ValidationFailure("LIStreetName", "Validation failed."));
                }
            }

            if (liAddLifeInsuredDiff1 == "YES" && ifInsurance == "INSURANCE_FALSE")
            {
                if (string.IsNullOrEmpty(liPostcode1) || !ValidatorHelpers.IsTextLengthValid(liPostcode1))
                {
                    errors.Add(new ValidationFailure("LIPostcode", "Validation failed."));
                }
            }

            if (liAddLifeInsuredDiff1 == "YES" && ifInsurance == "INSURANCE_FALSE")
            {
                if (string.IsNullOrEmpty(liCountry1) || !ValidatorHelpers.IsTextLengthValid(liCountry1))
                {
                    errors.Add(new ValidationFailure("LICountry", "Validation failed."));
                }
            }

            // The free-text country is required only when the country field is exactly "Other".
            // Any other country value, including a failed empty one, skips this check, so an empty
            // LICountry yields one failure here, not two.
            if (liAddLifeInsuredDiff1 == "YES" && ifInsurance == "INSURANCE_FALSE" && liCountry1 == "Other")
            {
                if (string.IsNullOrEmpty(liOtherCountry1) || !ValidatorHelpers.IsTextLengthValid(liOtherCountry1))
                {
                    errors.Add(new ValidationFailure("LIOtherCountry", "Validation failed."));
                }
            }

            if (liAddLifeInsuredDiff1 == "YES" && ifInsurance == "INSURANCE_FALSE")
            {
                // The date has no required or optional split here. The only test is
                // ValidatorHelpers.IsValidDate, applied whenever the first-person gate is open.
                if (!ValidatorHelpers.IsValidDate(liBirthDate1))
                {
                    errors.Add(new ValidationFailure("LIBirthDate", "Validation failed."));
                }
            }

            if (liAddLifeInsuredDiff1 == "YES" && ifInsurance == "INSURANCE_FALSE")
            {
                if (string.IsNullOrEmpty(liPlaceOfBirth1) || !ValidatorHelpers.IsTextLengthValid(liPlaceOfBirth1))
                {
                    errors.Add(new ValidationFailure("LIPlaceOfBirth", "Validation failed."));
                }
            }

            if (liAddLifeInsuredDiff1 == "YES" && ifInsurance == "INSURANCE_FALSE")
            {
                if (string.IsNullOrEmpty(liNationality1) || !ValidatorHelpers.IsTextLengthValid(liNationality1))
                {
                    errors.Add(new ValidationFailure("LINationality", "Validation failed."));
                }
            }

            // Mirrors the country rule: LIOtherNationality is required only when LINationality is
            // exactly "Other", with case and spacing counted.
            if (liAddLifeInsuredDiff1 == "YES" && ifInsurance == "INSURANCE_FALSE" && liNationality1 == "Other")
            {
                if (string.IsNullOrEmpty(liOtherNationality1) || !ValidatorHelpers.IsTextLengthValid(liOtherNationality1))
                {
                    errors.Add(new ValidationFailure("LIOtherNationality", "Validation failed."));
                }
            }

            if (liAddLifeInsuredDiff1 == "YES" && ifInsurance == "INSURANCE_FALSE")
            {
                if (string.IsNullOrEmpty(liMaritalStatus1) || !ValidatorHelpers.IsTextLengthValid(liMaritalStatus1))
                {
                    errors.Add(new ValidationFailure("LIMaritalStatus", "Validation failed."));
                }
            }

            if (liAddLifeInsuredDiff1 == "YES" && ifInsurance == "INSURANCE_FALSE")
            {
                if (string.IsNullOrEmpty(liRelationship1) || !ValidatorHelpers.IsTextLengthValid(liRelationship1))
                {
                    errors.Add(new ValidationFailure("LIRelationship", "Validation failed."));
                }
            }

            if (liAddLifeInsuredDiff1 == "YES" && ifInsurance == "INSURANCE_FALSE")
            {
                if (string.IsNullOrEmpty(liFirstNationality1) || !ValidatorHelpers.IsTextLengthValid(liFirstNationality1))
                {
                    errors.Add(new ValidationFailure("LIFirstNationality", "Validation failed."));
                }
            }

            // This gate is broader than the first-person gates. The next "add another" answer is
            // required when IfInsurance is "INSURANCE_TRUE", or when the first person was added,
            // whatever IfInsurance holds. For example, IfInsurance null with "YES" skips every
            // first-person field but still requires this answer.
            if (ifInsurance == "INSURANCE_TRUE" || liAddLifeInsuredDiff1 == "YES")
            {
                if (string.IsNullOrEmpty(liAddAnotherLifeInsured2nd) || !ValidatorHelpers.IsTextLengthValid(liAddAnotherLifeInsured2nd))
                {
                    errors.Add(new ValidationFailure("LIAddAnotherLifeInsured", "Validation failed."));
                }
            }

            // From here each second-person check depends only on this flag being exactly "YES",
            // not on IfInsurance or the first-person answer. A stored "YES" therefore triggers
            // these checks even when the gate before it did not require the flag.
            if (liAddAnotherLifeInsured2nd == "YES")
            {
                if (string.IsNullOrEmpty(liSalutation2) || !ValidatorHelpers.IsTextLengthValid(liSalutation2))
                {
                    errors.Add(new ValidationFailure("LISalutation2nd", "Validation failed."));
                }
            }

            if (liAddAnotherLifeInsured2nd == "YES")
            {
                if (string.IsNullOrEmpty(liSurName2) || !ValidatorHelpers.IsTextLengthValid(liSurName2))
                {
                    errors.Add(new ValidationFailure("LISurname2nd", "Validation failed."));
                }
            }

            if (liAddAnotherLifeInsured2nd == "YES")
            {
                // Same optional first-name rule as for the first person: empty passes, and only
                // non-empty text is length-checked.
                if (!string.IsNullOrEmpty(liFirstName2) && !ValidatorHelpers.IsTextLengthValid(liFirstName2))
                {
                    errors.Add(new ValidationFailure("LIFirstName2nd", "Validation failed."));
                }
            }

            if (liAddAnotherLifeInsured2nd == "YES")
            {
                if (string.IsNullOrEmpty(liStreetName2) || !ValidatorHelpers.IsTextLengthValid(liStreetName2))
                {
                    errors.Add(new ValidationFailure("LIStreetName2nd", "Validation failed."));
                }
            }

            if (liAddAnotherLifeInsured2nd == "YES")
            {
                if (string.IsNullOrEmpty(liPostcode2) || !ValidatorHelpers.IsTextLengthValid(liPostcode2))
                {
                    errors.Add(new ValidationFailure("LIPostcode2nd", "Validation failed."));
                }
            }

            if (liAddAnotherLifeInsured2nd == "YES")
            {
                if (string.IsNullOrEmpty(liCountry2) || !ValidatorHelpers.IsTextLengthValid(liCountry2))
                {
                    errors.Add(new ValidationFailure("LICountry2nd", "Validation failed."));
                }
            }

            // The "Other" country text is required only when this person's own country is exactly
            // "Other". It never looks at the other persons' country answers.
            if (liAddAnotherLifeInsured2nd == "YES" && liCountry2 == "Other")
            {
                if (string.IsNullOrEmpty(liOtherCountry2) || !ValidatorHelpers.IsTextLengthValid(liOtherCountry2))
                {
                    errors.Add(new ValidationFailure("LIOtherCountry2nd", "Validation failed."));
                }
            }

            if (liAddAnotherLifeInsured2nd == "YES")
            {
                // The second person's birth date is judged only by IsValidDate, as for the first
                // person.
                if (!ValidatorHelpers.IsValidDate(liBirthDate2))
                {
                    errors.Add(new ValidationFailure("LIBirthDate2nd", "Validation failed."));
                }
            }

            if (liAddAnotherLifeInsured2nd == "YES")
            {
                if (string.IsNullOrEmpty(liPlaceOfBirth2) || !ValidatorHelpers.IsTextLengthValid(liPlaceOfBirth2))
                {
                    errors.Add(new ValidationFailure("LIPlaceOfBirth2nd", "Validation failed."));
                }
            }

            if (liAddAnotherLifeInsured2nd == "YES")
            {
                if (string.IsNullOrEmpty(liNationality2) || !ValidatorHelpers.IsTextLengthValid(liNationality2))
                {
                    errors.Add(new ValidationFailure("LINationality2nd", "Validation failed."));
                }
            }

            // Other-nationality text is needed only when LINationality2nd is exactly "Other".
            if (liAddAnotherLifeInsured2nd == "YES" && liNationality2 == "Other")
            {
                if (string.IsNullOrEmpty(liOtherNationality2) || !ValidatorHelpers.IsTextLengthValid(liOtherNationality2))
                {
                    errors.Add(new ValidationFailure("LIOtherNationality2nd", "Validation failed."));
                }
            }

            if (liAddAnotherLifeInsured2nd == "YES")
            {
                if (string.IsNullOrEmpty(liMaritalStatus2) || !ValidatorHelpers.IsTextLengthValid(liMaritalStatus2))
                {
                    errors.Add(new ValidationFailure("LIMaritalStatus2nd", "Validation failed."));
                }
            }

            if (liAddAnotherLifeInsured2nd == "YES")
            {
                if (string.IsNullOrEmpty(liRelationship2) || !ValidatorHelpers.IsTextLengthValid(liRelationship2))
                {
                    errors.Add(new ValidationFailure("LIRelationship2nd", "Validation failed."));
                }
            }

            if (liAddAnotherLifeInsured2nd == "YES")
            {
                if (string.IsNullOrEmpty(liFirstNationality2) || !ValidatorHelpers.IsTextLengthValid(liFirstNationality2))
                {
                    errors.Add(new ValidationFailure("LIFirstNationality2nd", "Validation failed."));
                }
            }

            // This link extends the chain: saying "YES" for the second person makes the next "add
            // another" answer required. Its failure is reported under
            // "LIAddAnotherLifeInsured2nd", the key it was read from.
            if (liAddAnotherLifeInsured2nd == "YES")
            {
                if (string.IsNullOrEmpty(liAddAnotherLifeInsured3) || !ValidatorHelpers.IsTextLengthValid(liAddAnotherLifeInsured3))
                {
                    errors.Add(new ValidationFailure("LIAddAnotherLifeInsured2nd", "Validation failed."));
                }
            }

            // The third-person checks open only when the flag read from
            // "LIAddAnotherLifeInsured2nd" is exactly "YES". They do not depend on any earlier
            // flag, so each gate in the chain stands on its own value.
            if (liAddAnotherLifeInsured3 == "YES")
            {
                if (string.IsNullOrEmpty(liSalutation3) || !ValidatorHelpers.IsTextLengthValid(liSalutation3))
                {
                    errors.Add(new ValidationFailure("LISalutation3rd", "Validation failed."));
                }
            }

            if (liAddAnotherLifeInsured3 == "YES")
            {
                if (string.IsNullOrEmpty(liSurName3) || !ValidatorHelpers.IsTextLengthValid(liSurName3))
                {
                    errors.Add(new ValidationFailure("LISurname3rd", "Validation failed."));
                }
            }

            if (liAddAnotherLifeInsured3 == "YES")
            {
                // The third person's first name is optional as well: only a non-empty value can
                // fail, through IsTextLengthValid.
                if (!string.IsNullOrEmpty(liFirstName3) && !ValidatorHelpers.IsTextLengthValid(liFirstName3))
                {
                    errors.Add(new ValidationFailure("LIFirstName3rd", "Validation failed."));
                }
            }

            if (liAddAnotherLifeInsured3 == "YES")
            {
                if (string.IsNullOrEmpty(liStreetName3) || !ValidatorHelpers.IsTextLengthValid(liStreetName3))
                {
                    errors.Add(new ValidationFailure("LIStreetName3rd", "Validation failed."));
                }
            }

            if (liAddAnotherLifeInsured3 == "YES")
            {
                if (string.IsNullOrEmpty(liPostcode3) || !ValidatorHelpers.IsTextLengthValid(liPostcode3))
                {
                    errors.Add(new ValidationFailure("LIPostcode3rd", "Validation failed."));
                }
            }

            if (liAddAnotherLifeInsured3 == "YES")
            {
                if (string.IsNullOrEmpty(liCountry3) || !ValidatorHelpers.IsTextLengthValid(liCountry3))
                {
                    errors.Add(new ValidationFailure("LICountry3rd", "Validation failed."));
                }
            }

            // Free-text country for the third person is required only when LICountry3rd is exactly
            // "Other".
            if (liAddAnotherLifeInsured3 == "YES" && liCountry3 == "Other")
            {
                if (string.IsNullOrEmpty(liOtherCountry3) || !ValidatorHelpers.IsTextLengthValid(liOtherCountry3))
                {
                    errors.Add(new ValidationFailure("LIOtherCountry3rd", "Validation failed."));
                }
            }

            // The third person's birth date is checked only by IsValidDate, as for the earlier
            // persons.
            if (liAddAnotherLifeInsured3 == "YES")
            {
                if (!ValidatorHelpers.IsValidDate(liBirthDate3))
                {
                    errors.Add(new ValidationFailure("LIBirthDate3rd", "Validation failed."));
                }
            }

            if (liAddAnotherLifeInsured3 == "YES")
            {
                if (string.IsNullOrEmpty(liPlaceOfBirth3) || !ValidatorHelpers.IsTextLengthValid(liPlaceOfBirth3))
                {
                    errors.Add(new ValidationFailure("LIPlaceOfBirth3rd", "Validation failed."));
                }
            }

            if (liAddAnotherLifeInsured3 == "YES")
            {
                if (string.IsNullOrEmpty(liNationality3) || !ValidatorHelpers.IsTextLengthValid(liNationality3))
                {
                    errors.Add(new ValidationFailure("LINationality3rd", "Validation failed."));
                }
            }

            if (liAddAnotherLifeInsured3 == "YES" && liNationality3 == "Other")
            {
                if (string.IsNullOrEmpty(liOtherNationality3) || !ValidatorHelpers.IsTextLengthValid(liOtherNationality3))
                {
                    errors.Add(new ValidationFailure("LIOtherNationality3rd", "Validation failed."));
                }
            }

            if (liAddAnotherLifeInsured3 == "YES")
            {
                if (string.IsNullOrEmpty(liMaritalStatus3) || !ValidatorHelpers.IsTextLengthValid(liMaritalStatus3))
                {
                    errors.Add(new ValidationFailure("LIMaritalStatus3rd", "Validation failed."));
                }
            }

            if (liAddAnotherLifeInsured3 == "YES")
            {
                if (string.IsNullOrEmpty(liRelationship3) || !ValidatorHelpers.IsTextLengthValid(liRelationship3))
                {
                    errors.Add(new ValidationFailure("LIRelationship3rd", "Validation failed."));
                }
            }

            if (liAddAnotherLifeInsured3 == "YES")
            {
                if (string.IsNullOrEmpty(liFirstNationality3) || !ValidatorHelpers.IsTextLengthValid(liFirstNationality3))
                {
                    errors.Add(new ValidationFailure("LIFirstNationality3rd", "Validation failed."));
                }
            }

            // The last link in the chain: when the third person is "YES", the answer under
            // "LIAddAnotherLifeInsured3rd" must be present and pass the length check, because it
            // gates the fourth person.
            if (liAddAnotherLifeInsured3 == "YES")
            {
                if (string.IsNullOrEmpty(liAddAnotherLifeInsured4) || !ValidatorHelpers.IsTextLengthValid(liAddAnotherLifeInsured4))
                {
                    errors.Add(new ValidationFailure("LIAddAnotherLifeInsured3rd", "Validation failed."));
                }
            }

            // The fourth person is the end of the chain. These checks open on the flag from
            // "LIAddAnotherLifeInsured3rd", and no further "add another" answer is read or
            // required after this person.
            if (liAddAnotherLifeInsured4 == "YES")
            {
                if (string.IsNullOrEmpty(liSalutation4) || !ValidatorHelpers.IsTextLengthValid(liSalutation4))
                {
                    errors.Add(new ValidationFailure("LISalutation4th", "Validation failed."));
                }
            }

            if (liAddAnotherLifeInsured4 == "YES")
            {
                if (string.IsNullOrEmpty(liSurName4) || !ValidatorHelpers.IsTextLengthValid(liSurName4))
                {
                    errors.Add(new ValidationFailure("LISurname4th", "Validation failed."));
                }
            }

            if (liAddAnotherLifeInsured4 == "YES")
            {
                // The fourth person's first name is optional: empty passes, and only non-empty
                // text must satisfy IsTextLengthValid.
                if (!string.IsNullOrEmpty(liFirstName4) && !ValidatorHelpers.IsTextLengthValid(liFirstName4))
                {
                    errors.Add(new ValidationFailure("LIFirstName4th", "Validation failed."));
                }
            }

            if (liAddAnotherLifeInsured4 == "YES")
            {
                if (string.IsNullOrEmpty(liStreetName4) || !ValidatorHelpers.IsTextLengthValid(liStreetName4))
                {
                    errors.Add(new ValidationFailure("LIStreetName4th", "Validation failed."));
                }
            }

            if (liAddAnotherLifeInsured4 == "YES")
            {
                if (string.IsNullOrEmpty(liPostcode4) || !ValidatorHelpers.IsTextLengthValid(liPostcode4))
                {
                    errors.Add(new ValidationFailure("LIPostcode4th", "Validation failed."));
                }
            }

            if (liAddAnotherLifeInsured4 == "YES")
            {
                if (string.IsNullOrEmpty(liCountry4) || !ValidatorHelpers.IsTextLengthValid(liCountry4))
                {
                    errors.Add(new ValidationFailure("LICountry4th", "Validation failed."));
                }
            }

            // Free-text country for the fourth person is required only when LICountry4th is
            // exactly "Other".
            if (liAddAnotherLifeInsured4 == "YES" && liCountry4 == "Other")
            {
                if (string.IsNullOrEmpty(liOtherCountry4) || !ValidatorHelpers.IsTextLengthValid(liOtherCountry4))
                {
                    errors.Add(new ValidationFailure("LIOtherCountry4th", "Validation failed."));
                }
            }

            // The fourth person's birth date is checked by IsValidDate alone.
            if (liAddAnotherLifeInsured4 == "YES")
            {
                if (!ValidatorHelpers.IsValidDate(liBirthDate4))
                {
                    errors.Add(new ValidationFailure("LIBirthDate4th", "Validation failed."));
                }
            }

            if (liAddAnotherLifeInsured4 == "YES")
            {
                if (string.IsNullOrEmpty(liPlaceOfBirth4) || !ValidatorHelpers.IsTextLengthValid(liPlaceOfBirth4))
                {
                    errors.Add(new ValidationFailure("LIPlaceOfBirth4th", "Validation failed."));
                }
            }

            if (liAddAnotherLifeInsured4 == "YES")
            {
                if (string.IsNullOrEmpty(liNationality4) || !ValidatorHelpers.IsTextLengthValid(liNationality4))
                {
                    errors.Add(new ValidationFailure("LINationality4th", "Validation failed."));
                }
            }

            // LIOtherNationality4th is required only when LINationality4th is exactly "Other".
            if (liAddAnotherLifeInsured4 == "YES" && liNationality4 == "Other")
            {
                if (string.IsNullOrEmpty(liOtherNationality4) || !ValidatorHelpers.IsTextLengthValid(liOtherNationality4))
                {
                    errors.Add(new ValidationFailure("LIOtherNationality4th", "Validation failed."));
                }
            }

            if (liAddAnotherLifeInsured4 == "YES")
            {
                if (string.IsNullOrEmpty(liMaritalStatus4) || !ValidatorHelpers.IsTextLengthValid(liMaritalStatus4))
                {
                    errors.Add(new ValidationFailure("LIMaritalStatus4th", "Validation failed."));
                }
            }

            if (liAddAnotherLifeInsured4 == "YES")
            {
                if (string.IsNullOrEmpty(liRelationship4) || !ValidatorHelpers.IsTextLengthValid(liRelationship4))
                {
                    errors.Add(new ValidationFailure("LIRelationship4th", "Validation failed."));
                }
            }

            if (liAddAnotherLifeInsured4 == "YES")
            {
                if (string.IsNullOrEmpty(liFirstNationality4) || !ValidatorHelpers.IsTextLengthValid(liFirstNationality4))
                {
                    errors.Add(new ValidationFailure("LIFirstNationality4th", "Validation failed."));
                }
            }

            // Wraps every collected failure in one result. The result is valid only if no gate
            // produced a failure, and all failures keep their check order.
            return new ValidationResult(errors);
        }
    }
}
