/*
 * Validates the authorisation section of a contract application by reading its fields by string
 * key from a generic EntityBase and collecting a ValidationFailure for each offending field. The
 * designation answer is always required. When it equals "Yes", a first party's contact and
 * intermediary details become required. When the add-another-party answer also equals "yes", the
 * same set of details for a second party is required. Mobile and e-mail are optional in both sets
 * but are still length-checked when filled. Every check runs independently and all failures are
 * returned together.
 */
using FluentValidation.Results;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.TagValidator;
using System.Collections.Generic;
using static TagValidators.MigratedFromWorkflow.JsonHelpers;
using static TagValidators.MigratedFromWorkflow.ValidatorHelpers;

namespace TagValidators.TagBasedValidators.PRIVALIO
{
    /// <summary>
    /// Non-generic variant of ITagSpecificValidator: it receives a plain EntityBase, so each field
    /// is fetched by its key name rather than through a typed property.
    /// </summary>
    public class AppProcessAuthorisationLuxTagValidator : ITagSpecificValidator
    {
        public AppProcessAuthorisationLuxTagValidator() { }
        /// <summary>
        /// Validates the contract application-process's AuthorisationLux by checking that the required inputs are present and within the allowed length.
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            // Failures accumulate here instead of returning early, so one call reports every bad
            // field; if nothing is added, the returned ValidationResult has no errors and counts
            // as valid.
            List<ValidationFailure> validationMessages = new List<ValidationFailure>();

            // Each value is looked up by key through GetValue; the same key strings are reused
            // below as the property names of the failures, so a key must match the entity's field
            // name exactly to be both read and reported.
            string PHAthirdPartyDesignated = GetValue<string>(entity, "PHAthirdPartyDesignated");
            string PHAperson = GetValue<string>(entity, "PHAperson");
            string PHAthirdPartyName = GetValue<string>(entity, "PHAthirdPartyName");
            string PHAfirstName = GetValue<string>(entity, "PHAfirstName");
            string PHAstreetName = GetValue<string>(entity, "PHAstreetName");
            string PHApostcode = GetValue<string>(entity, "PHApostcode");
            string PHACountry = GetValue<string>(entity, "PHACountry");
            string PHAtelephone = GetValue<string>(entity, "PHAtelephone");
            string PHAMobile = GetValue<string>(entity, "PHAMobile");
            string PHAeMail = GetValue<string>(entity, "PHAeMail");
            string PHAintermediaryNo = GetValue<string>(entity, "PHAintermediaryNo");
            string PHAaddThirdParty = GetValue<string>(entity, "PHAaddThirdParty");
            string PHAperson2nd = GetValue<string>(entity, "PHAperson2nd");
            string PHAthirdPartyName2nd = GetValue<string>(entity, "PHAthirdPartyName2nd");
            string PHAfirstName2nd = GetValue<string>(entity, "PHAfirstName2nd");
            string PHAstreetName2nd = GetValue<string>(entity, "PHAstreetName2nd");
            string PHApostcode2nd = GetValue<string>(entity, "PHApostcode2nd");
            string PHACountry2nd = GetValue<string>(entity, "PHACountry2nd");
            string PHAtelephone2nd = GetValue<string>(entity, "PHAtelephone2nd");
            string PHAMobile2nd = GetValue<string>(entity, "PHAMobile2nd");
            string PHAeMail2nd = GetValue<string>(entity, "PHAeMail2nd");
            string PHAintermediaryNo2nd = GetValue<string>(entity, "PHAintermediaryNo2nd");
            bool PHAThePolicyholder = GetValue<bool>(entity, "PHAThePolicyholder");
            bool PHAThePolicyholderProvision = GetValue<bool>(entity, "PHAThePolicyholderProvision");


            // The designation answer is mandatory whatever it says: null, empty or over-length
            // text fails here. Any other answer, for example "No", passes this check and simply
            // leaves the dependent checks below switched off.
            if (string.IsNullOrEmpty(PHAthirdPartyDesignated)
                    || !IsTextLengthValid(PHAthirdPartyDesignated))
            {
                validationMessages.Add(new ValidationFailure("PHAthirdPartyDesignated", "Validation failed."));
            }
            // Only the exact string "Yes" enables the first-party checks; string equality here is
            // ordinal and case-sensitive, so "yes" or "YES" leave them off.
            if (PHAthirdPartyDesignated == "Yes")
            {
                if (string.IsNullOrEmpty(PHAperson)
                        || !IsTextLengthValid(PHAperson))
                {
                    validationMessages.Add(new ValidationFailure("PHAperson", "Validation failed."));
                }
            }
            if (PHAthirdPartyDesignated == "Yes")
            {
                if (string.IsNullOrEmpty(PHAthirdPartyName)
                        || !IsTextLengthValid(PHAthirdPartyName))
                {
                    validationMessages.Add(new ValidationFailure("PHAthirdPartyName", "Validation failed."));
                }
            }
            if (PHAthirdPartyDesignated == "Yes")
            {
                if (string.IsNullOrEmpty(PHAfirstName)
                        || !IsTextLengthValid(PHAfirstName))
                {
                    validationMessages.Add(new ValidationFailure("PHAfirstName", "Validation failed."));
                }
            }
            if (PHAthirdPartyDesignated == "Yes")
            {
                if (string.IsNullOrEmpty(PHAstreetName)
                        || !IsTextLengthValid(PHAstreetName))
                {
                    validationMessages.Add(new ValidationFailure("PHAstreetName", "Validation failed."));
                }
            }
            if (PHAthirdPartyDesignated == "Yes")
            {
                if (string.IsNullOrEmpty(PHApostcode)
                        || !IsTextLengthValid(PHApostcode))
                {
                    validationMessages.Add(new ValidationFailure("PHApostcode", "Validation failed."));
                }
            }
            if (PHAthirdPartyDesignated == "Yes")
            {
                if (string.IsNullOrEmpty(PHACountry)
                        || !IsTextLengthValid(PHACountry))
                {
                    validationMessages.Add(new ValidationFailure("PHACountry", "Validation failed."));
                }
            }
            if (PHAthirdPartyDesignated == "Yes")
            {
                if (string.IsNullOrEmpty(PHAtelephone)
                        || !IsTextLengthValid(PHAtelephone))
                {
                    validationMessages.Add(new ValidationFailure("PHAtelephone", "Validation failed."));
                }
            }
            if (PHAthirdPartyDesignated == "Yes")
            {
                // Mobile is optional, unlike the fields above: an empty value passes, and only
                // non-empty text that fails IsTextLengthValid is reported. For example, "" passes,
                // while a filled value is judged by the length rule alone.
                if (!string.IsNullOrEmpty(PHAMobile)
                        && !IsTextLengthValid(PHAMobile))
                {
                    validationMessages.Add(new ValidationFailure("PHAMobile", "Validation failed."));
                }
            }
            if (PHAthirdPartyDesignated == "Yes")
            {
                // E-mail follows the same optional pattern: only its length is checked, not its
                // format, and only when a value is present.
                if (!string.IsNullOrEmpty(PHAeMail)
                        && !IsTextLengthValid(PHAeMail))
                {
                    validationMessages.Add(new ValidationFailure("PHAeMail", "Validation failed."));
                }
            }
            if (PHAthirdPartyDesignated == "Yes")
            {
                if (string.IsNullOrEmpty(PHAintermediaryNo)
                        || !IsTextLengthValid(PHAintermediaryNo))
                {
                    validationMessages.Add(new ValidationFailure("PHAintermediaryNo", "Validation failed."));
                }
            }
            if (PHAthirdPartyDesignated == "Yes")
            {
                // The add-another-party answer is itself required once a first party is
                // designated, and its value decides whether the second-party block below runs.
                if (string.IsNullOrEmpty(PHAaddThirdParty)
                        || !IsTextLengthValid(PHAaddThirdParty))
                {
                    validationMessages.Add(new ValidationFailure("PHAaddThirdParty", "Validation failed."));
                }
            }
            // Second-party checks need both answers: designation exactly "Yes" and
            // add-another-party exactly lowercase "yes", each compared case-sensitively. For
            // example, "Yes" with "yes" runs them, while "Yes" with "Yes" or "No" skips them; an
            // empty add-another answer has already been reported above.
            if (PHAthirdPartyDesignated == "Yes" && PHAaddThirdParty == "yes")
            {
                // These checks mirror the first-party rules field for field, with keys suffixed
                // "2nd". The two sets are separate code, so changing one leaves the other as it
                // is.
                if (string.IsNullOrEmpty(PHAperson2nd)
                        || !IsTextLengthValid(PHAperson2nd))
                {
                    validationMessages.Add(new ValidationFailure("PHAperson2nd", "Validation failed."));
                }
            }
            if (PHAthirdPartyDesignated == "Yes" && PHAaddThirdParty == "yes")
            {
                if (string.IsNullOrEmpty(PHAthirdPartyName2nd)
                        || !IsTextLengthValid(PHAthirdPartyName2nd))
                {
                    validationMessages.Add(new ValidationFailure("PHAthirdPartyName2nd", "Validation failed."));
                }
            }
            if (PHAthirdPartyDesignated == "Yes" && PHAaddThirdParty == "yes")
            {
                if (string.IsNullOrEmpty(PHAfirstName2nd)
                        || !IsTextLengthValid(PHAfirstName2nd))
                {
                    validationMessages.Add(new ValidationFailure("PHAfirstName2nd", "Validation failed."));
                }
            }
            if (PHAthirdPartyDesignated == "Yes" && PHAaddThirdParty == "yes")
            {
                if (string.IsNullOrEmpty(PHAstreetName2nd)
                        || !IsTextLengthValid(PHAstreetName2nd))
                {
                    validationMessages.Add(new ValidationFailure("PHAstreetName2nd", "Validation failed."));
                }
            }
            if (PHAthirdPartyDesignated == "Yes" && PHAaddThirdParty == "yes")
            {
                if (string.IsNullOrEmpty(PHApostcode2nd)
                        || !IsTextLengthValid(PHApostcode2nd))
                {
                    validationMessages.Add(new ValidationFailure("PHApostcode2nd", "Validation failed."));
                }
            }
            if (PHAthirdPartyDesignated == "Yes" && PHAaddThirdParty == "yes")
            {
                if (string.IsNullOrEmpty(PHACountry2nd)
                        || !IsTextLengthValid(PHACountry2nd))
                {
                    validationMessages.Add(new ValidationFailure("PHACountry2nd", "Validation failed."));
                }
            }
            if (PHAthirdPartyDesignated == "Yes" && PHAaddThirdParty == "yes")
            {
                if (string.IsNullOrEmpty(PHAtelephone2nd)
                        || !IsTextLengthValid(PHAtelephone2nd))
                {
                    validationMessages.Add(new ValidationFailure("PHAtelephone2nd", "Validation failed."));
                }
            }
            if (PHAthirdPartyDesignated == "Yes" && PHAaddThirdParty == "yes")
            {
                // The second mobile is optional under the same rule as the first: empty passes,
                // and filled text is length-checked only.
                if (!string.IsNullOrEmpty(PHAMobile2nd)
                        && !IsTextLengthValid(PHAMobile2nd))
                {
                    validationMessages.Add(new ValidationFailure("PHAMobile2nd", "Validation failed."));
                }
            }
            if (PHAthirdPartyDesignated == "Yes" && PHAaddThirdParty == "yes")
            {
                // The second e-mail is likewise optional and only length-checked when present.
                if (!string.IsNullOrEmpty(PHAeMail2nd)
                        && !IsTextLengthValid(PHAeMail2nd))
                {
                    validationMessages.Add(new ValidationFailure("PHAeMail2nd", "Validation failed."));
                }
            }
            if (PHAthirdPartyDesignated == "Yes" && PHAaddThirdParty == "yes")
            {
                // The intermediary number is required for the second party too, unlike mobile and
                // e-mail.
                if (string.IsNullOrEmpty(PHAintermediaryNo2nd)
                        || !IsTextLengthValid(PHAintermediaryNo2nd))
                {
                    validationMessages.Add(new ValidationFailure("PHAintermediaryNo2nd", "Validation failed."));
                }
            }


            // Failures keep the order of the checks above and all carry the same generic message,
            // so callers tell them apart by property name.
            return new ValidationResult(validationMessages);
        }
    }
}
