/*
 * Checks a company-activity form entity: each answer is read from the entity by key, every rule
 * runs in turn, and each breach adds a ValidationFailure that is returned inside a
 * FluentValidation ValidationResult. The fields form up to four person blocks plus a FATCA block.
 * The first person block is always checked. Each later block is checked only when earlier flag
 * answers equal exact literals, and the gates nest: block two needs AddAnother, block three also
 * needs IfLegal and the 2nd-representative flag, and block four also needs the 3rd-representative
 * flag. Checks never stop early, so one call can report many failures.
 */
using System;
using System.Collections.Generic;
using FluentValidation.Results;
using Selise.Ecap.Entity;
using Selise.Ecap.TagValidator;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators.TagBasedValidators.PRIVALIO
{
    /// <summary>
    /// Declares no fields of its own; every input comes from the entity argument of IsSatisfiedby.
    /// </summary>
    public class AppProcessCompanyActivityLux: ITagSpecificValidator
    {
        /// <summary>
        /// Reads every value first, then applies the rules top to bottom without returning early.
        /// No rule depends on an earlier failure, so the order of the checks only sets the order of
        /// failures in the result. Each failure's property name is the same key used to read the
        /// value, which lets a caller map an error back to its input.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            // Collects every failure found; if it is still empty at the end, the entity met every
            // rule whose gate was open.
            List<ValidationFailure> validationFailures = new List<ValidationFailure>();
         
            // Block one, the primary person. Values for blocks two to four and for FATCA are also
            // read below even when their gates end up closed; those values are then never
            // inspected.
            var CompanyactivitySurname = JsonHelpers.GetValue<string>(entity, "CompanyActivitySurname");
            var CompanyactivityFirstName = JsonHelpers.GetValue<string>(entity, "CompanyActivityFirstName");
            var CompanyActivityStreetNameAndNumber = JsonHelpers.GetValue<string>(entity, "CompanyActivityStreetNameAndNumber");
            var CompanyActivityPostcodeAndTownCity = JsonHelpers.GetValue<string>(entity, "CompanyActivityPostcodeAndTownCity");
            var CompanyActivityCountry = JsonHelpers.GetValue<string>(entity, "CompanyActivityCountry");
            // Read as DateTime rather than string, so its only rule is
            // ValidatorHelpers.IsValidDate, with no empty test like the text fields have.
            var CompanyActivityDateOfBirth = JsonHelpers.GetValue<DateTime>(entity, "CompanyActivityDateOfBirth");
            var CompanyActivityNationality = JsonHelpers.GetValue<string>(entity, "CompanyActivityNationality");
            var CompanyActivityExtentOfPowerOfSignature = JsonHelpers.GetValue<string>(entity, "CompanyActivityExtentOfPowerOfSignature");
            // AddAnother is both a checked field of block one and the gate for block two.
            var CompanyActivityAddAnother = JsonHelpers.GetValue<string>(entity, "CompanyActivityAddAnother");

            // Block two, keys suffixed R2, checked only when AddAnother is exactly "YES".
            var CompanyActivitySurnameR2 = JsonHelpers.GetValue<string>(entity, "CompanyActivitySurnameR2");
            var CompanyActivityFirstNameR2 = JsonHelpers.GetValue<string>(entity, "CompanyActivityFirstNameR2");
            var CompanyActivityStreetNameAndNumberR2 = JsonHelpers.GetValue<string>(entity, "CompanyActivityStreetNameAndNumberR2");
            var CompanyActivityPostcodeAndTownCityR2 = JsonHelpers.GetValue<string>(entity, "CompanyActivityPostcodeAndTownCityR2");
            var CompanyActivityCountryR2 = JsonHelpers.GetValue<string>(entity, "CompanyActivityCountryR2");
            var CompanyActivityDateOfBirthR2 = JsonHelpers.GetValue<DateTime>(entity, "CompanyActivityDateOfBirthR2");
            var CompanyActivityNationalityR2 = JsonHelpers.GetValue<string>(entity, "CompanyActivityNationalityR2");
            var CompanyActivityExtentOfPowerOfSignatureR2 = JsonHelpers.GetValue<string>(entity, "CompanyActivityExtentOfPowerOfSignatureR2");
            // Flag gating block three. It is only checked inside block two's gate and only when
            // IfLegal is "LEGAL_TRUE".
            var CompanyActivityAddAnotherLegalRepresentative2nd = JsonHelpers.GetValue<string>(entity, "CompanyActivityAddAnotherLegalRepresentative2nd");


            // Block three, keys suffixed 3rd.
            var CompanyActivitySurname3rd = JsonHelpers.GetValue<string>(entity, "CompanyActivitySurname3rd");
            var CompanyActivityFirstName3rd = JsonHelpers.GetValue<string>(entity, "CompanyActivityFirstName3rd");
            var CompanyActivityStreetNameAndNumber3rd = JsonHelpers.GetValue<string>(entity, "CompanyActivityStreetNameAndNumber3rd");
            var CompanyActivityPostcodeAndTownCity3rd = JsonHelpers.GetValue<string>(entity, "CompanyActivityPostcodeAndTownCity3rd");
            var CompanyActivityCountry3rd = JsonHelpers.GetValue<string>(entity, "CompanyActivityCountry3rd");
            var CompanyActivityDateOfBirth3rd = JsonHelpers.GetValue<DateTime>(entity, "CompanyActivityDateOfBirth3rd");
            var CompanyActivityNationality3rd = JsonHelpers.GetValue<string>(entity, "CompanyActivityNationality3rd");
            var CompanyActivityExtentOfPowerOfSignature3rd = JsonHelpers.GetValue<string>(entity, "CompanyActivityExtentOfPowerOfSignature3rd");
            // Flag gating block four; it is itself checked as part of block three.
            var CompanyActivityAddAnotherLegalRepresentative3rd = JsonHelpers.GetValue<string>(entity, "CompanyActivityAddAnotherLegalRepresentative3rd");

            // Block four, keys suffixed 4th. No flag after this block is read, so at most four
            // persons are validated.
            var CompanyActivitySurname4th = JsonHelpers.GetValue<string>(entity, "CompanyActivitySurname4th");
            var CompanyActivityFirstName4th = JsonHelpers.GetValue<string>(entity, "CompanyActivityFirstName4th");
            var CompanyActivityStreetNameAndNumber4th = JsonHelpers.GetValue<string>(entity, "CompanyActivityStreetNameAndNumber4th");
            var CompanyActivityPostcodeAndTownCity4th = JsonHelpers.GetValue<string>(entity, "CompanyActivityPostcodeAndTownCity4th");
            var CompanyActivityCountry4th = JsonHelpers.GetValue<string>(entity, "CompanyActivityCountry4th");
            var CompanyActivityDateOfBirth4th = JsonHelpers.GetValue<DateTime>(entity, "CompanyActivityDateOfBirth4th");
            var CompanyActivityNationality4th = JsonHelpers.GetValue<string>(entity, "CompanyActivityNationality4th");
            var CompanyActivityExtentOfPowerOfSignature4th = JsonHelpers.GetValue<string>(entity, "CompanyActivityExtentOfPowerOfSignature4th");

            // FATCA block: the classification decides which follow-up field is needed, and
            // FATCAFinancialInstitutions then decides which one of the four Giin fields is needed.
            var FATCAEntityClassification = JsonHelpers.GetValue<string>(entity, "FATCAEntityClassification");
            var FATCAFinancialInstitutions = JsonHelpers.GetValue<string>(entity, "FATCAFinancialInstitutions");
            var CompanyActivityGiinReporting = JsonHelpers.GetValue<string>(entity, "CompanyActivityGiinReporting");
            var CompanyActivityGiinParticipating = JsonHelpers.GetValue<string>(entity, "CompanyActivityGiinParticipating");
            var CompanyActivityGiinRegistered = JsonHelpers.GetValue<string>(entity, "CompanyActivityGiinRegistered");
            var CompanyActivityGiinSponsored = JsonHelpers.GetValue<string>(entity, "CompanyActivityGiinSponsored");
            var FATCANonFinancialEntity = JsonHelpers.GetValue<string>(entity, "FATCANonFinancialEntity");
            // IfLegal is never validated itself; it only opens the gate for the 2nd-representative
            // flag and for blocks three and four.
            var IfLegal = JsonHelpers.GetValue<string>(entity, "IfLegal");

            // Required-text rule used throughout: it fails when the value is null or empty, or
            // when IsTextLengthValid rejects it. The || short-circuits, so IsTextLengthValid is
            // never called with a null or empty value.
            if (string.IsNullOrEmpty(CompanyactivitySurname) || !ValidatorHelpers.IsTextLengthValid(CompanyactivitySurname))
            {
                validationFailures.Add(new ValidationFailure("CompanyActivitySurname",
                    "Validation failed."));
            }
            // First names use the optional rule instead: null or empty passes, and only a
            // non-empty value that IsTextLengthValid rejects fails. The R2, 3rd and 4th first
            // names follow the same rule inside their gates.
            if (!string.IsNullOrEmpty(CompanyactivityFirstName) && !ValidatorHelpers.IsTextLengthValid(CompanyactivityFirstName))
            {
                validationFailures.Add(new ValidationFailure("CompanyActivityFirstName",
                    "Validation failed."));
            }
            if (string.IsNullOrEmpty(CompanyActivityStreetNameAndNumber) || !ValidatorHelpers.IsTextLengthValid(CompanyActivityStreetNameAndNumber))
            {
                validationFailures.Add(new ValidationFailure("CompanyActivityStreetNameAndNumber",
                    "Validation failed."));
            }
            if (string.IsNullOrEmpty(CompanyActivityPostcodeAndTownCity) || !ValidatorHelpers.IsTextLengthValid(CompanyActivityPostcodeAndTownCity))
            {
                validationFailures.Add(new ValidationFailure("CompanyActivityPostcodeAndTownCity",
                    "Validation failed."));
            }
            if (string.IsNullOrEmpty(CompanyActivityCountry) || !ValidatorHelpers.IsTextLengthValid(CompanyActivityCountry))
            {
                validationFailures.Add(new ValidationFailure("CompanyActivityCountry",
                    "Validation failed."));
            }
            // The primary date of birth is checked unconditionally, whatever the other answers
            // are.
            if (!ValidatorHelpers.IsValidDate(CompanyActivityDateOfBirth))
            {
                validationFailures.Add(new ValidationFailure("CompanyActivityDateOfBirth",
                    "Validation failed."));
            }
            if (string.IsNullOrEmpty(CompanyActivityNationality) || !ValidatorHelpers.IsTextLengthValid(CompanyActivityNationality))
            {
                validationFailures.Add(new ValidationFailure("CompanyActivityNationality",
                    "Validation failed."));
            }
            if (string.IsNullOrEmpty(CompanyActivityExtentOfPowerOfSignature) || !ValidatorHelpers.IsTextLengthValid(CompanyActivityExtentOfPowerOfSignature))
            {
                validationFailures.Add(new ValidationFailure("CompanyActivityExtentOfPowerOfSignature",
                    "Validation failed."));
            }
            // AddAnother is required, so "NO", or any other non-empty text whose length is
            // accepted, passes here. Only the exact "YES" opens block two below. For example,
            // "yes" can pass this check yet leaves every R2 field unchecked.
            if (string.IsNullOrEmpty(CompanyActivityAddAnother) || !ValidatorHelpers.IsTextLengthValid(CompanyActivityAddAnother))
            {
                validationFailures.Add(new ValidationFailure("CompanyActivityAddAnother",
                    "Validation failed."));
            }
            // Gate for block two. Each of the eight R2 checks repeats this same test in its own
            // if, so changing the gate means changing every copy. The match is case-sensitive, and
            // a null or empty value never equals "YES".
            if (!string.IsNullOrEmpty(CompanyActivityAddAnother) && CompanyActivityAddAnother == "YES")
            {
                if (string.IsNullOrEmpty(CompanyActivitySurnameR2) || !ValidatorHelpers.IsTextLengthValid(CompanyActivitySurnameR2))
                {
                    validationFailures.Add(new ValidationFailure("CompanyActivitySurnameR2",
                        "Validation failed."));
                }
            }
            // Optional-rule first name, evaluated only while block two's gate is open.
            if (!string.IsNullOrEmpty(CompanyActivityAddAnother) && CompanyActivityAddAnother == "YES")
            {
                if (!string.IsNullOrEmpty(CompanyActivityFirstNameR2) && !ValidatorHelpers.IsTextLengthValid(CompanyActivityFirstNameR2))
                {
                    validationFailures.Add(new ValidationFailure("CompanyActivityFirstNameR2",
                        "Validation failed."));
                }
            }
            if (!string.IsNullOrEmpty(CompanyActivityAddAnother) && CompanyActivityAddAnother == "YES")
            {
                if (string.IsNullOrEmpty(CompanyActivityStreetNameAndNumberR2) || !ValidatorHelpers.IsTextLengthValid(CompanyActivityStreetNameAndNumberR2))
                {
                    validationFailures.Add(new ValidationFailure("CompanyActivityStreetNameAndNumberR2",
                        "Validation failed."));
                }
            }
            if (!string.IsNullOrEmpty(CompanyActivityAddAnother) && CompanyActivityAddAnother == "YES")
            {
                if (string.IsNullOrEmpty(CompanyActivityPostcodeAndTownCityR2) || !ValidatorHelpers.IsTextLengthValid(CompanyActivityPostcodeAndTownCityR2))
                {
                    validationFailures.Add(new ValidationFailure("CompanyActivityPostcodeAndTownCityR2",
                        "Validation failed."));
                }
            }
            if (!string.IsNullOrEmpty(CompanyActivityAddAnother) && CompanyActivityAddAnother == "YES")
            {
                if (string.IsNullOrEmpty(CompanyActivityCountryR2) || !ValidatorHelpers.IsTextLengthValid(CompanyActivityCountryR2))
                {
                    validationFailures.Add(new ValidationFailure("CompanyActivityCountryR2",
                        "Validation failed."));
                }
            }
            // The R2 date is judged only inside the gate; when the gate is closed, whatever date
            // was read is ignored.
            if (!string.IsNullOrEmpty(CompanyActivityAddAnother) && CompanyActivityAddAnother == "YES")
            {
                if (!ValidatorHelpers.IsValidDate(CompanyActivityDateOfBirthR2))
                {
                    validationFailures.Add(new ValidationFailure("CompanyActivityDateOfBirthR2",
                        "Validation failed."));
                }
            }
            if (!string.IsNullOrEmpty(CompanyActivityAddAnother) && CompanyActivityAddAnother == "YES")
            {
                if (string.IsNullOrEmpty(CompanyActivityNationalityR2) || !ValidatorHelpers.IsTextLengthValid(CompanyActivityNationalityR2))
                {
                    validationFailures.Add(new ValidationFailure("CompanyActivityNationalityR2",
                        "Validation failed."));
                }
            }
            if (!string.IsNullOrEmpty(CompanyActivityAddAnother) && CompanyActivityAddAnother == "YES")
            {
                if (string.IsNullOrEmpty(CompanyActivityExtentOfPowerOfSignatureR2) || !ValidatorHelpers.IsTextLengthValid(CompanyActivityExtentOfPowerOfSignatureR2))
                {
                    validationFailures.Add(new ValidationFailure("CompanyActivityExtentOfPowerOfSignatureR2",
                        "Validation failed."));
                }
            }
            // The 2nd-representative flag is required only when AddAnother is "YES" and IfLegal is
            // exactly "LEGAL_TRUE". For example, with AddAnother "YES" and IfLegal null, block two
            // is checked but this flag is not. Block three then stays closed even if the flag
            // holds "YES".
            if (!string.IsNullOrEmpty(CompanyActivityAddAnother) && CompanyActivityAddAnother == "YES" && !string.IsNullOrEmpty(IfLegal) && IfLegal == "LEGAL_TRUE")
            {
                if (string.IsNullOrEmpty(CompanyActivityAddAnotherLegalRepresentative2nd) || !ValidatorHelpers.IsTextLengthValid(CompanyActivityAddAnotherLegalRepresentative2nd))
                {
                    validationFailures.Add(new ValidationFailure("CompanyActivityAddAnotherLegalRepresentative2nd",
                        "Validation failed."));
                }
            }
            // Gate for block three: the two tests above plus the 2nd-representative flag equal to
            // "YES". All nine 3rd checks repeat this condition, so those copies must stay
            // identical.
            if (!string.IsNullOrEmpty(CompanyActivityAddAnother) && CompanyActivityAddAnother == "YES" && !string.IsNullOrEmpty(IfLegal) && IfLegal == "LEGAL_TRUE" && !string.IsNullOrEmpty(CompanyActivityAddAnotherLegalRepresentative2nd) && CompanyActivityAddAnotherLegalRepresentative2nd == "YES")
            {
                if (string.IsNullOrEmpty(CompanyActivitySurname3rd) || !ValidatorHelpers.IsTextLengthValid(CompanyActivitySurname3rd))
                {
                    validationFailures.Add(new ValidationFailure("CompanyActivitySurname3rd",
                        "Validation failed."));
                }
            }
            if (!string.IsNullOrEmpty(CompanyActivityAddAnother) && CompanyActivityAddAnother == "YES" && !string.IsNullOrEmpty(IfLegal) && IfLegal == "LEGAL_TRUE" && !string.IsNullOrEmpty(CompanyActivityAddAnotherLegalRepresentative2nd) && CompanyActivityAddAnotherLegalRepresentative2nd == "YES")
            {
                // Optional-rule first name for block three.
                if (!string.IsNullOrEmpty(CompanyActivityFirstName3rd) && !ValidatorHelpers.IsTextLengthValid(CompanyActivityFirstName3rd))
                {
                    validationFailures.Add(new ValidationFailure("CompanyActivityFirstName3rd",
                        "Validation failed."));
                }
            }
            if (!string.IsNullOrEmpty(CompanyActivityAddAnother) && CompanyActivityAddAnother == "YES" && !string.IsNullOrEmpty(IfLegal) && IfLegal == "LEGAL_TRUE" && !string.IsNullOrEmpty(CompanyActivityAddAnotherLegalRepresentative2nd) && CompanyActivityAddAnotherLegalRepresentative2nd == "YES")
            {
                if (string.IsNullOrEmpty(CompanyActivityStreetNameAndNumber3rd) || !ValidatorHelpers.IsTextLengthValid(CompanyActivityStreetNameAndNumber3rd))
                {
                    validationFailures.Add(new ValidationFailure("CompanyActivityStreetNameAndNumber3rd",
                        "Validation failed."));
                }
            }
            if (!string.IsNullOrEmpty(CompanyActivityAddAnother) && CompanyActivityAddAnother == "YES" && !string.IsNullOrEmpty(IfLegal) && IfLegal == "LEGAL_TRUE" && !string.IsNullOrEmpty(CompanyActivityAddAnotherLegalRepresentative2nd) && CompanyActivityAddAnotherLegalRepresentative2nd == "YES")
            {
                if (string.IsNullOrEmpty(CompanyActivityPostcodeAndTownCity3rd) || !ValidatorHelpers.IsTextLengthValid(CompanyActivityPostcodeAndTownCity3rd))
                {
                    validationFailures.Add(new ValidationFailure("CompanyActivityPostcodeAndTownCity3rd",
                        "Validation failed."));
                }
            }
            if (!string.IsNullOrEmpty(CompanyActivityAddAnother) && CompanyActivityAddAnother == "YES" && !string.IsNullOrEmpty(IfLegal) && IfLegal == "LEGAL_TRUE" && !string.IsNullOrEmpty(CompanyActivityAddAnotherLegalRepresentative2nd) && CompanyActivityAddAnotherLegalRepresentative2nd == "YES")
            {
                if (string.IsNullOrEmpty(CompanyActivityCountry3rd) || !ValidatorHelpers.IsTextLengthValid(CompanyActivityCountry3rd))
                {
                    validationFailures.Add(new ValidationFailure("CompanyActivityCountry3rd",
                        "Validation failed."));
                }
            }
            // Block three's date follows the same IsValidDate rule as the primary date, but only
            // inside this gate.
            if (!string.IsNullOrEmpty(CompanyActivityAddAnother) && CompanyActivityAddAnother == "YES" && !string.IsNullOrEmpty(IfLegal) && IfLegal == "LEGAL_TRUE" && !string.IsNullOrEmpty(CompanyActivityAddAnotherLegalRepresentative2nd) && CompanyActivityAddAnotherLegalRepresentative2nd == "YES")
            {
                if (!ValidatorHelpers.IsValidDate(CompanyActivityDateOfBirth3rd))
                {
                    validationFailures.Add(new ValidationFailure("CompanyActivityDateOfBirth3rd",
                        "Validation failed."));
                }
            }
            if (!string.IsNullOrEmpty(CompanyActivityAddAnother) && CompanyActivityAddAnother == "YES" && !string.IsNullOrEmpty(IfLegal) && IfLegal == "LEGAL_TRUE" && !string.IsNullOrEmpty(CompanyActivityAddAnotherLegalRepresentative2nd) && CompanyActivityAddAnotherLegalRepresentative2nd == "YES")
            {
                if (string.IsNullOrEmpty(CompanyActivityNationality3rd) || !ValidatorHelpers.IsTextLengthValid(CompanyActivityNationality3rd))
                {
                    validationFailures.Add(new ValidationFailure("CompanyActivityNationality3rd",
                        "Validation failed."));
                }
            }
            if (!string.IsNullOrEmpty(CompanyActivityAddAnother) && CompanyActivityAddAnother == "YES" && !string.IsNullOrEmpty(IfLegal) && IfLegal == "LEGAL_TRUE" && !string.IsNullOrEmpty(CompanyActivityAddAnotherLegalRepresentative2nd) && CompanyActivityAddAnotherLegalRepresentative2nd == "YES")
            {
                if (string.IsNullOrEmpty(CompanyActivityExtentOfPowerOfSignature3rd) || !ValidatorHelpers.IsTextLengthValid(CompanyActivityExtentOfPowerOfSignature3rd))
                {
                    validationFailures.Add(new ValidationFailure("CompanyActivityExtentOfPowerOfSignature3rd",
                        "Validation failed."));
                }
            }
            // The 3rd-representative flag is required inside block three's gate. It is also the
            // extra condition that, added to block three's gate, opens block four.
            if (!string.IsNullOrEmpty(CompanyActivityAddAnother) && CompanyActivityAddAnother == "YES" && !string.IsNullOrEmpty(IfLegal) && IfLegal == "LEGAL_TRUE" && !string.IsNullOrEmpty(CompanyActivityAddAnotherLegalRepresentative2nd) && CompanyActivityAddAnotherLegalRepresentative2nd == "YES")
            {
                if (string.IsNullOrEmpty(CompanyActivityAddAnotherLegalRepresentative3rd) || !ValidatorHelpers.IsTextLengthValid(CompanyActivityAddAnotherLegalRepresentative3rd))
                {
                    validationFailures.Add(new ValidationFailure("CompanyActivityAddAnotherLegalRepresentative3rd",
                        "Validation failed."));
                }
            }
            // Gate for block four: all four flag tests must hold. For example, with AddAnother
            // "YES", IfLegal "LEGAL_TRUE", 2nd "YES" and 3rd "NO", blocks two and three are
            // validated and block four is skipped. The eight 4th checks repeat this condition.
            if (!string.IsNullOrEmpty(CompanyActivityAddAnother) && CompanyActivityAddAnother == "YES" && !string.IsNullOrEmpty(IfLegal) && IfLegal == "LEGAL_TRUE" && !string.IsNullOrEmpty(CompanyActivityAddAnotherLegalRepresentative2nd) && CompanyActivityAddAnotherLegalRepresentative2nd == "YES" && !string.IsNullOrEmpty(CompanyActivityAddAnotherLegalRepresentative3rd) && CompanyActivityAddAnotherLegalRepresentative3rd == "YES")
            {
                if (string.IsNullOrEmpty(CompanyActivitySurname4th) || !ValidatorHelpers.IsTextLengthValid(CompanyActivitySurname4th))
                {
                    validationFailures.Add(new ValidationFailure("CompanyActivitySurname4th",
                        "Validation failed."));
                }
            }
            if (!string.IsNullOrEmpty(CompanyActivityAddAnother) && CompanyActivityAddAnother == "YES" && !string.IsNullOrEmpty(IfLegal) && IfLegal == "LEGAL_TRUE" && !string.IsNullOrEmpty(CompanyActivityAddAnotherLegalRepresentative2nd) && CompanyActivityAddAnotherLegalRepresentative2nd == "YES" && !string.IsNullOrEmpty(CompanyActivityAddAnotherLegalRepresentative3rd) && CompanyActivityAddAnotherLegalRepresentative3rd == "YES")
            {
                // Optional-rule first name for block four.
                if (!string.IsNullOrEmpty(CompanyActivityFirstName4th) && !ValidatorHelpers.IsTextLengthValid(CompanyActivityFirstName4th))
                {
                    validationFailures.Add(new ValidationFailure("CompanyActivityFirstName4th",
                        "Validation failed."));
                }
            }
            if (!string.IsNullOrEmpty(CompanyActivityAddAnother) && CompanyActivityAddAnother == "YES" && !string.IsNullOrEmpty(IfLegal) && IfLegal == "LEGAL_TRUE" && !string.IsNullOrEmpty(CompanyActivityAddAnotherLegalRepresentative2nd) && CompanyActivityAddAnotherLegalRepresentative2nd == "YES" && !string.IsNullOrEmpty(CompanyActivityAddAnotherLegalRepresentative3rd) && CompanyActivityAddAnotherLegalRepresentative3rd == "YES")
            {
                if (string.IsNullOrEmpty(CompanyActivityStreetNameAndNumber4th) || !ValidatorHelpers.IsTextLengthValid(CompanyActivityStreetNameAndNumber4th))
                {
                    validationFailures.Add(new ValidationFailure("CompanyActivityStreetNameAndNumber4th",
                        "Validation failed."));
                }
            }
            if (!string.IsNullOrEmpty(CompanyActivityAddAnother) && CompanyActivityAddAnother == "YES" && !string.IsNullOrEmpty(IfLegal) && IfLegal == "LEGAL_TRUE" && !string.IsNullOrEmpty(CompanyActivityAddAnotherLegalRepresentative2nd) && CompanyActivityAddAnotherLegalRepresentative2nd == "YES" && !string.IsNullOrEmpty(CompanyActivityAddAnotherLegalRepresentative3rd) && CompanyActivityAddAnotherLegalRepresentative3rd == "YES")
            {
                if (string.IsNullOrEmpty(CompanyActivityPostcodeAndTownCity4th) || !ValidatorHelpers.IsTextLengthValid(CompanyActivityPostcodeAndTownCity4th))
                {
                    validationFailures.Add(new ValidationFailure("CompanyActivityPostcodeAndTownCity4th",
                        "Validation failed."));
                }
            }
            if (!string.IsNullOrEmpty(CompanyActivityAddAnother) && CompanyActivityAddAnother == "YES" && !string.IsNullOrEmpty(IfLegal) && IfLegal == "LEGAL_TRUE" && !string.IsNullOrEmpty(CompanyActivityAddAnotherLegalRepresentative2nd) && CompanyActivityAddAnotherLegalRepresentative2nd == "YES" && !string.IsNullOrEmpty(CompanyActivityAddAnotherLegalRepresentative3rd) && CompanyActivityAddAnotherLegalRepresentative3rd == "YES")
            {
                if (string.IsNullOrEmpty(CompanyActivityCountry4th) || !ValidatorHelpers.IsTextLengthValid(CompanyActivityCountry4th))
                {
                    validationFailures.Add(new ValidationFailure("CompanyActivityCountry4th",
                        "Validation failed."));
                }
            }
            // Block four's date is judged only when all four gate conditions hold.
            if (!string.IsNullOrEmpty(CompanyActivityAddAnother) && CompanyActivityAddAnother == "YES" && !string.IsNullOrEmpty(IfLegal) && IfLegal == "LEGAL_TRUE" && !string.IsNullOrEmpty(CompanyActivityAddAnotherLegalRepresentative2nd) && CompanyActivityAddAnotherLegalRepresentative2nd == "YES" && !string.IsNullOrEmpty(CompanyActivityAddAnotherLegalRepresentative3rd) && CompanyActivityAddAnotherLegalRepresentative3rd == "YES")
            {
                if (!ValidatorHelpers.IsValidDate(CompanyActivityDateOfBirth4th))
                {
                    validationFailures.Add(new ValidationFailure("CompanyActivityDateOfBirth4th",
                        "Validation failed."));
                }
            }
            if (!string.IsNullOrEmpty(CompanyActivityAddAnother) && CompanyActivityAddAnother == "YES" && !string.IsNullOrEmpty(IfLegal) && IfLegal == "LEGAL_TRUE" && !string.IsNullOrEmpty(CompanyActivityAddAnotherLegalRepresentative2nd) && CompanyActivityAddAnotherLegalRepresentative2nd == "YES" && !string.IsNullOrEmpty(CompanyActivityAddAnotherLegalRepresentative3rd) && CompanyActivityAddAnotherLegalRepresentative3rd == "YES")
            {
                if (string.IsNullOrEmpty(CompanyActivityNationality4th) || !ValidatorHelpers.IsTextLengthValid(CompanyActivityNationality4th))
                {
                    validationFailures.Add(new ValidationFailure("CompanyActivityNationality4th",
                        "Validation failed."));
                }
            }
            // Last person-block rule; no further flag exists, so there is no fifth person.
            if (!string.IsNullOrEmpty(CompanyActivityAddAnother) && CompanyActivityAddAnother == "YES" && !string.IsNullOrEmpty(IfLegal) && IfLegal == "LEGAL_TRUE" && !string.IsNullOrEmpty(CompanyActivityAddAnotherLegalRepresentative2nd) && CompanyActivityAddAnotherLegalRepresentative2nd == "YES" && !string.IsNullOrEmpty(CompanyActivityAddAnotherLegalRepresentative3rd) && CompanyActivityAddAnotherLegalRepresentative3rd == "YES")
            {
                if (string.IsNullOrEmpty(CompanyActivityExtentOfPowerOfSignature4th) || !ValidatorHelpers.IsTextLengthValid(CompanyActivityExtentOfPowerOfSignature4th))
                {
                    validationFailures.Add(new ValidationFailure("CompanyActivityExtentOfPowerOfSignature4th",
                        "Validation failed."));
                }
            }
            // The FATCA classification is required regardless of any person-block answers.
            if (string.IsNullOrEmpty(FATCAEntityClassification) || !ValidatorHelpers.IsTextLengthValid(FATCAEntityClassification))
            {
                validationFailures.Add(new ValidationFailure("FATCAEntityClassification",
                    "Validation failed."));
            }
            // String == yields false for null, so a missing classification, already reported
            // above, opens neither branch. Any classification other than the literals tested here
            // and at the non-financial branch requires nothing beyond the classification itself.
            if (FATCAEntityClassification == "FINANCIAL_INSTITUTION")
            {
                if (string.IsNullOrEmpty(FATCAFinancialInstitutions) || !ValidatorHelpers.IsTextLengthValid(FATCAFinancialInstitutions))
                {
                    validationFailures.Add(new ValidationFailure("FATCAFinancialInstitutions",
                        "Validation failed."));
                }
            }
            // At most one Giin field is required, chosen by matching FATCAFinancialInstitutions
            // against four literals. A value outside those four, or an empty one already reported
            // above, requires none. For example, FINANCIAL_INSTITUTION with "SPONSORED" checks
            // only CompanyActivityGiinSponsored.
            if (FATCAEntityClassification == "FINANCIAL_INSTITUTION" && FATCAFinancialInstitutions == "REPORTING")
            {
                if (string.IsNullOrEmpty(CompanyActivityGiinReporting) || !ValidatorHelpers.IsTextLengthValid(CompanyActivityGiinReporting))
                {
                    validationFailures.Add(new ValidationFailure("CompanyActivityGiinReporting",
                        "Validation failed."));
                }
            }
            // Same pattern as the reporting case; a filled Giin field for a type that was not
            // chosen is never inspected.
            if (FATCAEntityClassification == "FINANCIAL_INSTITUTION" && FATCAFinancialInstitutions == "PARTICIPATING")
            {
                if (string.IsNullOrEmpty(CompanyActivityGiinParticipating) || !ValidatorHelpers.IsTextLengthValid(CompanyActivityGiinParticipating))
                {
                    validationFailures.Add(new ValidationFailure("CompanyActivityGiinParticipating",
                        "Validation failed."));
                }
            }
            if (FATCAEntityClassification == "FINANCIAL_INSTITUTION" && FATCAFinancialInstitutions == "REGISTERED")
            {
                if (string.IsNullOrEmpty(CompanyActivityGiinRegistered) || !ValidatorHelpers.IsTextLengthValid(CompanyActivityGiinRegistered))
                {
                    validationFailures.Add(new ValidationFailure("CompanyActivityGiinRegistered",
                        "Validation failed."));
                }
            }
            if (FATCAEntityClassification == "FINANCIAL_INSTITUTION" && FATCAFinancialInstitutions == "SPONSORED")
            {
                if (string.IsNullOrEmpty(CompanyActivityGiinSponsored) || !ValidatorHelpers.IsTextLengthValid(CompanyActivityGiinSponsored))
                {
                    validationFailures.Add(new ValidationFailure("CompanyActivityGiinSponsored",
                        "Validation failed."));
                }
            }
            // Non-financial branch: only FATCANonFinancialEntity is required here. The institution
            // type and the Giin fields are not checked in this case, even if they are filled.
            if (FATCAEntityClassification == "NON_FINANCIAL_ENTITY")
            {
                if (string.IsNullOrEmpty(FATCANonFinancialEntity) || !ValidatorHelpers.IsTextLengthValid(FATCANonFinancialEntity))
                {
                    validationFailures.Add(new ValidationFailure("FATCANonFinancialEntity",
                        "Validation failed."));
                }
            }

            // A ValidationResult built from the list reports IsValid true only when the list is
            // empty. Every failure carries the same generic message, so the property name is the
            // only detail a caller receives.
            return new ValidationResult(validationFailures);
        }
    }
}
