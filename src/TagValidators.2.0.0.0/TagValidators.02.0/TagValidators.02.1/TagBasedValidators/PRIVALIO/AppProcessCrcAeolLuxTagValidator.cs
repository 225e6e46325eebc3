/*
 * Checks one entity's stored answers and returns, as a FluentValidation result, a failure for each
 * field that is missing or rejected under the rules that apply to it. The single method first
 * reads every value it may need from the entity by key, then runs a fixed series of independent
 * if-blocks with nested gates. The "IfLegal" status chooses between an entity branch and a
 * policy-holder branch. In the entity branch, the classification and type decide whether
 * controlling-person details are checked, and each "YES" answer unlocks the next person's fields,
 * up to four. A failed check appends a failure and evaluation continues, so the caller sees every
 * problem from one call.
 */
using System.Collections.Generic;
using FluentValidation.Results;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.TagValidator;
using TagValidators.MigratedFromWorkflow;


namespace TagValidators.TagBasedValidators.PRIVALIO
{
    /// <summary>
    /// The class declares no fields. Each call to IsSatisfiedby works only from the entity passed
    /// to it, and nothing carries over between calls.
    /// </summary>
    public class AppProcessCrcAeolLuxTagValidator : ITagSpecificValidator
    {
        #region TagBasedImplementation
        /// <summary>
        /// Builds its result from the collected failures, so an empty list means no rule fired.
        /// Each failure uses the entity key as its property name and the same fixed message, so
        /// callers can tell failures apart only by property name. If "IfLegal" holds anything other
        /// than "LEGAL_TRUE" or "LEGAL_FALSE", including null, no block applies and the result has
        /// no failures.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            // Failures are appended in the order the blocks below run. The error list therefore
            // follows that order: the entity classification, then persons one to four, then the
            // policy-holder fields.
            var validationFailures = new List<ValidationFailure>();

            #region Check For ValidValue Case Clause "LegalEntity"
            // Every value is read up front, before any gate is tested, so each key is fetched on
            // every call even when the branch that uses it is skipped. Each key string is repeated
            // verbatim as the property name of its failure, so renaming a key means changing both
            // places. This value drives the entity branch: "FINANCIAL" and "NON_FINANCIAL" lead to
            // different follow-up fields.
            var stringCaseEvaluationResultJa610488 = JsonHelpers.GetValue<string>(entity, "CRSAEOIStandardsEntity");
            #endregion

            #region Check For ValidValue Case Clause "FinancialEntityType"
            // Checked only when the classification above is exactly "FINANCIAL". Otherwise its
            // value is never looked at.
            var stringCaseEvaluationResult46f381b2 = JsonHelpers.GetValue<string>(entity, "CrcAeolTaxCrsFinancial");
            #endregion

            #region Check For ValidValue Case Clause "NonFinancialEntityType"
            // Besides being required under "NON_FINANCIAL", this value gates every
            // controlling-person check. Only the exact strings "Passive" and "Passive_Investment"
            // turn those checks on.
            var stringCaseEvaluationResultD6001954 = JsonHelpers.GetValue<string>(entity, "CrcAeolNonFinancialEntityType");
            #endregion

            #region Check For ValidValue Case Clause "Cp1FirstName"
            // Unlike the other person-one text fields, this one may be empty. Only a non-empty
            // value is passed to the length check further down.
            var stringCaseEvaluationResultDf1D1Bc4 = JsonHelpers.GetValue<string>(entity, "CrcAeolCp1FirstName");
            #endregion

            #region Check For ValidValue Case Clause "Cp1FamilyName"
            var stringCaseEvaluationResult3C537Cd0 = JsonHelpers.GetValue<string>(entity, "CrcAeolCp1FamilyName");
            #endregion

            #region Check For ValidValue Case Clause "DateOfBirth"
            // Dates are read as the non-nullable System.DateTime, so an absent value cannot appear
            // as null here. Whether a date counts as acceptable is left entirely to
            // ValidatorHelpers.IsValidDate, with no separate emptiness test.
            var dateTimeCaseEvaluationResult9848F595 = JsonHelpers.GetValue<System.DateTime>(entity, "CrcAeolDateOfBirth");

            #endregion

            #region Check For ValidValue Case Clause "Cp1PlaceOfBirth"
            var stringCaseEvaluationResultEf571B00 = JsonHelpers.GetValue<string>(entity, "CrcAeolCp1PlaceOfBirth");
            #endregion

            #region Check For ValidValue Case Clause "Cp1Address"
            var stringCaseEvaluationResult2C1F44B1 = JsonHelpers.GetValue<string>(entity, "CrcAeolCp1Address");
            #endregion

            #region Check For ValidValue Case Clause "Cp1CityTown"
            var stringCaseEvaluationResult743C1C54 = JsonHelpers.GetValue<string>(entity, "CrcAeolCp1CityTown");
            #endregion

            #region Check For ValidValue Case Clause "Cp1PostalCode"
            var stringCaseEvaluationResultF5A470A7 = JsonHelpers.GetValue<string>(entity, "CrcAeolCp1PostalCode");
            #endregion

            #region Check For ValidValue Case Clause "Cp1Country"
            var stringCaseEvaluationResultF17167B5 = JsonHelpers.GetValue<string>(entity, "CrcAeolCp1Country");
            #endregion

            #region Check For ValidValue Case Clause "LegalPerson"
            // The legal person key and the two legal-arrangement keys that follow are read
            // separately and later required separately. The code never treats them as alternatives
            // to one another.
            var stringCaseEvaluationResultE4882foi = JsonHelpers.GetValue<string>(entity, "CrcAeolLegalPerson");
            #endregion

            #region Check For ValidValue Case Clause "LegalArrangementTrust"
            // These two keys, and their C2 forms, use the "CrcAeo" prefix without the trailing "l"
            // that the other keys have. They are read and reported exactly as written.
            var stringCaseEvaluationResultFe3D8138 = JsonHelpers.GetValue<string>(entity, "CrcAeoLegalArrangementTrust");
            #endregion

            #region Check For ValidValue Case Clause "LegalArrangementOther"
            var stringCaseEvaluationResultC4B99035 = JsonHelpers.GetValue<string>(entity, "CrcAeoLegalArrangementOther");
            #endregion

            #region Check For ValidValue Case Clause "AddAnotherControllingPerson"
            // This answer is required whenever person one is checked. Only the exact value "YES"
            // unlocks the second person's fields.
            var stringCaseEvaluationResult1Fb4E1G1 = JsonHelpers.GetValue<string>(entity, "CrcAeolAddAnotherControllingPerson");
            #endregion

            #region Check For ValidValue Case Clause "Cp1FirstNameC2"
            // The second person's keys reuse the Cp1 names with a C2 suffix, except its place of
            // birth, which uses a Cp2 key. Each is read and reported exactly as written.
            var stringCaseEvaluationResultDf1D1Bc5 = JsonHelpers.GetValue<string>(entity, "CrcAeolCp1FirstNameC2");
            #endregion

            #region Check For ValidValue Case Clause "Cp1FamilyNameC2"
            var stringCaseEvaluationResult3C537Cd2 = JsonHelpers.GetValue<string>(entity, "CrcAeolCp1FamilyNameC2");
            #endregion

            #region Check For ValidValue Case Clause "DateOfBirthC2"
            var dateTimeCaseEvaluationResult9848F596 = JsonHelpers.GetValue<System.DateTime>(entity, "CrcAeolDateOfBirthC2");
            #endregion

            #region Check For ValidValue Case Clause "Cp2PlaceOfBirth"
            var stringCaseEvaluationResultEf571B01 = JsonHelpers.GetValue<string>(entity, "CrcAeolCp2PlaceOfBirth");
            #endregion

            #region Check For ValidValue Case Clause "Cp1AddressC2"
            var stringCaseEvaluationResult2C1F44B2 = JsonHelpers.GetValue<string>(entity, "CrcAeolCp1AddressC2");
            #endregion

            #region Check For ValidValue Case Clause "Cp1CityTownC2"
            var stringCaseEvaluationResult743C1C56 = JsonHelpers.GetValue<string>(entity, "CrcAeolCp1CityTownC2");
            #endregion

            #region Check For ValidValue Case Clause "Cp1PostalCodeC2"
            var stringCaseEvaluationResultF5A470A8 = JsonHelpers.GetValue<string>(entity, "CrcAeolCp1PostalCodeC2");
            #endregion

            #region Check For ValidValue Case Clause "Cp1CountryC2"
            var stringCaseEvaluationResultF17167B6 = JsonHelpers.GetValue<string>(entity, "CrcAeolCp1CountryC2");
            #endregion

            #region Check For ValidValue Case Clause "LegalPersonC2"
            var stringCaseEvaluationResultE4882foj = JsonHelpers.GetValue<string>(entity, "CrcAeolLegalPersonC2");
            #endregion

            #region Check For ValidValue Case Clause "LegalArrangementTrustC2"
            var stringCaseEvaluationResultFe3D8139 = JsonHelpers.GetValue<string>(entity, "CrcAeoLegalArrangementTrustC2");
            #endregion

            #region Check For ValidValue Case Clause "LegalArrangementOtherC2"
            var stringCaseEvaluationResultC4B99034 = JsonHelpers.GetValue<string>(entity, "CrcAeoLegalArrangementOtherC2");
            #endregion

            #region Check For ValidValue Case Clause "AddThirdControllingPerson"
            // Required once person two is checked. Only "YES" opens person three's checks.
            var stringCaseEvaluationResult1Fb4E101 = JsonHelpers.GetValue<string>(entity, "CrcAeolAddThirdControllingPerson");
            #endregion

            #region Check For ValidValue Case Clause "Cp3FirstName"
            // Person three's and person four's keys use an upper-case "CP3"/"CP4" segment rather
            // than the "Cp1" style. The failures report them with that same casing.
            var stringCaseEvaluationResultBd3F6B9B = JsonHelpers.GetValue<string>(entity, "CrcAeolCP3FirstName");
            #endregion

            #region Check For ValidValue Case Clause "Cp3FamilyName"
            var stringCaseEvaluationResultLe328C8A = JsonHelpers.GetValue<string>(entity, "CrcAeolCP3FamilyName");
            #endregion

            #region Check For ValidValue Case Clause "Cp3DateOfBirth"
            var dateTimeCaseEvaluationResultB4289D03 = JsonHelpers.GetValue<System.DateTime>(entity, "CrcAeolCP3DateOfBirth");
            #endregion

            #region Check For ValidValue Case Clause "Cp3PlaceOfBirth"
            var stringCaseEvaluationResult7159D983 = JsonHelpers.GetValue<string>(entity, "CrcAeolCP3PlaceOfBirth");
            #endregion

            #region Check For ValidValue Case Clause "Cp3Address"
            var stringCaseEvaluationResult27166F8B = JsonHelpers.GetValue<string>(entity, "CrcAeolCP3Address");
            #endregion

            #region Check For ValidValue Case Clause "Cp3CityTown"
            var stringCaseEvaluationResult673E8B22 = JsonHelpers.GetValue<string>(entity, "CrcAeolCP3CityTown");
            #endregion

            #region Check For ValidValue Case Clause "Cp3PostalCode"
            var stringCaseEvaluationResult97401A5D = JsonHelpers.GetValue<string>(entity, "CrcAeolCP3PostalCode");
            #endregion

            #region Check For ValidValue Case Clause "Cp3Country"
            var stringCaseEvaluationResultA7E69F99 = JsonHelpers.GetValue<string>(entity, "CrcAeolCP3Country");
            #endregion

            #region Check For ValidValue Case Clause "Cp3LegalPerson"
            var stringCaseEvaluationResultEa262C34 = JsonHelpers.GetValue<string>(entity, "CrcAeolCP3LegalPerson");
            #endregion

            #region Check For ValidValue Case Clause "Cp3LegalArrangementTrust"
            var stringCaseEvaluationResultBa914BC1 = JsonHelpers.GetValue<string>(entity, "CrcAeolCP3LegalArrangementTrust");
            #endregion

            #region Check For ValidValue Case Clause "Cp3LegalArrangementOther"
            var stringCaseEvaluationResult225F9A99 = JsonHelpers.GetValue<string>(entity, "CrcAeolCP3LegalArrangementOther");
            #endregion

            #region Check For ValidValue Case Clause "AddFourthControllingPerson"
            // Required once person three is checked. "YES" here opens person four only when the
            // second and third answers were also "YES".
            var stringCaseEvaluationResultD0329Effp = JsonHelpers.GetValue<string>(entity, "CrcAeolAddFourthControllingPerson");
            #endregion

            #region Check For ValidValue Case Clause "Cp4FirstName"
            var stringCaseEvaluationResultBd3F6B9C = JsonHelpers.GetValue<string>(entity, "CrcAeolCP4FirstName");
            #endregion

            #region Check For ValidValue Case Clause "Cp4FamilyName"
            var stringCaseEvaluationResultLe328C8B = JsonHelpers.GetValue<string>(entity, "CrcAeolCP4FamilyName");
            #endregion

            #region Check For ValidValue Case Clause "Cp4DateOfBirth"
            var cp4DateOfBirth = JsonHelpers.GetValue<System.DateTime>(entity, "CrcAeolCP4DateOfBirth");
            #endregion

            #region Check For ValidValue Case Clause "Cp4PlaceOfBirth"
            var stringCaseEvaluationResult7159D984 = JsonHelpers.GetValue<string>(entity, "CrcAeolCP4PlaceOfBirth");
            #endregion

            #region Check For ValidValue Case Clause "Cp4Address"
            var stringCaseEvaluationResult27166F8C = JsonHelpers.GetValue<string>(entity, "CrcAeolCP4Address");
            #endregion

            #region Check For ValidValue Case Clause "Cp4CityTown"
            var stringCaseEvaluationResult673E8B23 = JsonHelpers.GetValue<string>(entity, "CrcAeolCP4CityTown");
            #endregion

            #region Check For ValidValue Case Clause "Cp4PostalCode"
            var stringCaseEvaluationResult97401A5E = JsonHelpers.GetValue<string>(entity, "CrcAeolCP4PostalCode");
            #endregion

            #region Check For ValidValue Case Clause "Cp4Country"
            var stringCaseEvaluationResultA7E69F9A = JsonHelpers.GetValue<string>(entity, "CrcAeolCP4Country");
            #endregion

            #region Check For ValidValue Case Clause "Cp4LegalPerson"
            var stringCaseEvaluationResultEa262C35 = JsonHelpers.GetValue<string>(entity, "CrcAeolCP4LegalPerson");
            #endregion

            #region Check For ValidValue Case Clause "Cp4LegalArrangementTrust"
            var stringCaseEvaluationResultBa914BC2 = JsonHelpers.GetValue<string>(entity, "CrcAeolCP4LegalArrangementTrust");
            #endregion

            #region Check For ValidValue Case Clause "Cp4LegalArrangementOther"
            var stringCaseEvaluationResult225F9A9A = JsonHelpers.GetValue<string>(entity, "CrcAeolCP4LegalArrangementOther");
            #endregion

            #region Check For ValidValue Case Clause "AddAnotherPolicyHolder"
            // Used only when the status is "LEGAL_FALSE". In that case it is required, and the
            // exact value "YES" makes the relationship value below required as well.
            var addAnotherPolicyHolder = JsonHelpers.GetValue<string>(entity, "CrcAeolAddAnotherPolicyHolder");
            #endregion

            #region Check For ValidValue Case Clause "RelationshipToOther"
            var relationshipToOther = JsonHelpers.GetValue<string>(entity, "CrcAeolRelationshipToOther");
            #endregion


            #region Check For ValidValue Case Clause "StatusOfController"
            // The status that selects a branch is read from the "IfLegal" key. Only the exact
            // strings "LEGAL_TRUE" and "LEGAL_FALSE" are acted on: the first opens every block up
            // to the policy-holder checks, the second opens only the last two blocks. Any other
            // value, including a different letter case, skips both.
            var statusOfController = JsonHelpers.GetValue<string>(entity, "IfLegal");
            #endregion
            // Level one of the gates. The blocks that follow each restate their whole condition
            // instead of nesting inside one another. Editing the condition in one block does not
            // change its neighbours, so blocks for the same person have to be kept in step by
            // hand.
            if (statusOfController == "LEGAL_TRUE")
            {
                // This is the required-field pattern used throughout. A null or empty value fails
                // outright, and a non-empty value must also pass
                // ValidatorHelpers.IsTextLengthValid. Because || short-circuits, the length check
                // never receives null or an empty string.
                if (string.IsNullOrEmpty(stringCaseEvaluationResultJa610488) ||
                    !ValidatorHelpers.IsTextLengthValid(stringCaseEvaluationResultJa610488))
                {
                    // Each failure names the key it was read from, so a caller can map it back to
                    // the field. The message text is identical for every failure in this method.
                    validationFailures.Add(new ValidationFailure("CRSAEOIStandardsEntity", "Validation failed."));
                }
            }
            // Both classification values are compared with ==, which for strings is ordinal and
            // case-sensitive. A value such as "Financial" or " FINANCIAL" matches neither branch,
            // and the classification is then checked only by the block above.
            if (statusOfController == "LEGAL_TRUE" && stringCaseEvaluationResultJa610488 == "FINANCIAL")
            {
                if (string.IsNullOrEmpty(stringCaseEvaluationResult46f381b2) ||
                    !ValidatorHelpers.IsTextLengthValid(stringCaseEvaluationResult46f381b2))
                {
                    validationFailures.Add(new ValidationFailure("CrcAeolTaxCrsFinancial", "Validation failed."));
                }
            }
            // The two classification branches exclude each other, so an entity never gets both
            // follow-up checks. For example, with "LEGAL_TRUE", "NON_FINANCIAL" and an empty type,
            // this block reports CrcAeolNonFinancialEntityType. Since "" is neither "Passive" nor
            // "Passive_Investment", no person block runs.
            if (statusOfController == "LEGAL_TRUE" && stringCaseEvaluationResultJa610488 == "NON_FINANCIAL")
            {
                if (string.IsNullOrEmpty(stringCaseEvaluationResultD6001954) ||
                    !ValidatorHelpers.IsTextLengthValid(stringCaseEvaluationResultD6001954))
                {
                    validationFailures.Add(new ValidationFailure("CrcAeolNonFinancialEntityType", "Validation failed."));
                }
            }
            // Level three: from here to the policy-holder blocks, every gate also requires the
            // type "Passive" or "Passive_Investment". The parentheses keep the || inside the &&
            // chain. Without them, a type of "Passive_Investment" alone would satisfy the gate
            // whatever the status and classification held.
            if (statusOfController == "LEGAL_TRUE" && stringCaseEvaluationResultJa610488 == "NON_FINANCIAL" && (stringCaseEvaluationResultD6001954 == "Passive" || stringCaseEvaluationResultD6001954 == "Passive_Investment"))
            {
                // This is the optional pattern, the reverse of the required one. Because of &&, a
                // null or empty first name passes, and a failure is reported only for a non-empty
                // value that fails the length check. Every person's first name is handled this
                // way.
                if (!string.IsNullOrEmpty(stringCaseEvaluationResultDf1D1Bc4) &&
                    !ValidatorHelpers.IsTextLengthValid(stringCaseEvaluationResultDf1D1Bc4))
                {
                    validationFailures.Add(new ValidationFailure("CrcAeolCp1FirstName", "Validation failed."));
                }
            }
            // Unlike the first name, person one's family name is required: empty or null is
            // reported here.
            if (statusOfController == "LEGAL_TRUE" && stringCaseEvaluationResultJa610488 == "NON_FINANCIAL" && (stringCaseEvaluationResultD6001954 == "Passive" || stringCaseEvaluationResultD6001954 == "Passive_Investment"))
            {
                if (string.IsNullOrEmpty(stringCaseEvaluationResult3C537Cd0) ||
                    !ValidatorHelpers.IsTextLengthValid(stringCaseEvaluationResult3C537Cd0))
                {
                    validationFailures.Add(new ValidationFailure("CrcAeolCp1FamilyName", "Validation failed."));
                }
            }
            if (statusOfController == "LEGAL_TRUE" && stringCaseEvaluationResultJa610488 == "NON_FINANCIAL" && (stringCaseEvaluationResultD6001954 == "Passive" || stringCaseEvaluationResultD6001954 == "Passive_Investment"))
            {
                // A date that IsValidDate rejects is reported under CrcAeolDateOfBirth. There is
                // no separate failure for a missing date, because the value read above is never
                // null.
                if (!ValidatorHelpers.IsValidDate(dateTimeCaseEvaluationResult9848F595))
                {
                    validationFailures.Add(new ValidationFailure("CrcAeolDateOfBirth", "Validation failed."));
                }
            }
            if (statusOfController == "LEGAL_TRUE" && stringCaseEvaluationResultJa610488 == "NON_FINANCIAL" && (stringCaseEvaluationResultD6001954 == "Passive" || stringCaseEvaluationResultD6001954 == "Passive_Investment"))
            {
                if (string.IsNullOrEmpty(stringCaseEvaluationResultEf571B00) ||
                    !ValidatorHelpers.IsTextLengthValid(stringCaseEvaluationResultEf571B00))
                {
                    validationFailures.Add(new ValidationFailure("CrcAeolCp1PlaceOfBirth", "Validation failed."));
                }
            }
            if (statusOfController == "LEGAL_TRUE" && stringCaseEvaluationResultJa610488 == "NON_FINANCIAL" && (stringCaseEvaluationResultD6001954 == "Passive" || stringCaseEvaluationResultD6001954 == "Passive_Investment"))
            {
                if (string.IsNullOrEmpty(stringCaseEvaluationResult2C1F44B1) ||
                    !ValidatorHelpers.IsTextLengthValid(stringCaseEvaluationResult2C1F44B1))
                {
                    validationFailures.Add(new ValidationFailure("CrcAeolCp1Address", "Validation failed."));
                }
            }
            if (statusOfController == "LEGAL_TRUE" && stringCaseEvaluationResultJa610488 == "NON_FINANCIAL" && (stringCaseEvaluationResultD6001954 == "Passive" || stringCaseEvaluationResultD6001954 == "Passive_Investment"))
            {
                if (string.IsNullOrEmpty(stringCaseEvaluationResult743C1C54) ||
                    !ValidatorHelpers.IsTextLengthValid(stringCaseEvaluationResult743C1C54))
                {
                    validationFailures.Add(new ValidationFailure("CrcAeolCp1CityTown", "Validation failed."));
                }
            }
            if (statusOfController == "LEGAL_TRUE" && stringCaseEvaluationResultJa610488 == "NON_FINANCIAL" && (stringCaseEvaluationResultD6001954 == "Passive" || stringCaseEvaluationResultD6001954 == "Passive_Investment"))
            {
                if (string.IsNullOrEmpty(stringCaseEvaluationResultF5A470A7) ||
                    !ValidatorHelpers.IsTextLengthValid(stringCaseEvaluationResultF5A470A7))
                {
                    validationFailures.Add(new ValidationFailure("CrcAeolCp1PostalCode", "Validation failed."));
                }
            }
            // This gate repeats its status, classification and type comparisons. A condition
            // joined to itself with && gives the same result, so this block fires in exactly the
            // same cases as the other person-one blocks.
            if (statusOfController == "LEGAL_TRUE" && statusOfController == "LEGAL_TRUE" && stringCaseEvaluationResultJa610488 == "NON_FINANCIAL" && (stringCaseEvaluationResultD6001954 == "Passive" || stringCaseEvaluationResultD6001954 == "Passive_Investment") && stringCaseEvaluationResultJa610488 == "NON_FINANCIAL" && (stringCaseEvaluationResultD6001954 == "Passive" || stringCaseEvaluationResultD6001954 == "Passive_Investment"))
            {
                if (string.IsNullOrEmpty(stringCaseEvaluationResultF17167B5) ||
                    !ValidatorHelpers.IsTextLengthValid(stringCaseEvaluationResultF17167B5))
                {
                    validationFailures.Add(new ValidationFailure("CrcAeolCp1Country", "Validation failed."));
                }
            }
            // Legal person, legal arrangement trust and legal arrangement other are each required
            // whenever person one is checked. An entity that fills only one of the three still
            // gets a failure for each of the other two.
            if (statusOfController == "LEGAL_TRUE" && stringCaseEvaluationResultJa610488 == "NON_FINANCIAL" && (stringCaseEvaluationResultD6001954 == "Passive" || stringCaseEvaluationResultD6001954 == "Passive_Investment"))
            {
                if (string.IsNullOrEmpty(stringCaseEvaluationResultE4882foi) ||
                    !ValidatorHelpers.IsTextLengthValid(stringCaseEvaluationResultE4882foi))
                {
                    validationFailures.Add(new ValidationFailure("CrcAeolLegalPerson", "Validation failed."));
                }
            }
            if (statusOfController == "LEGAL_TRUE" && stringCaseEvaluationResultJa610488 == "NON_FINANCIAL" && (stringCaseEvaluationResultD6001954 == "Passive" || stringCaseEvaluationResultD6001954 == "Passive_Investment"))
            {
                if (string.IsNullOrEmpty(stringCaseEvaluationResultFe3D8138) ||
                    !ValidatorHelpers.IsTextLengthValid(stringCaseEvaluationResultFe3D8138))
                {
                    validationFailures.Add(new ValidationFailure("CrcAeoLegalArrangementTrust", "Validation failed."));
                }
            }
            if (statusOfController == "LEGAL_TRUE" && stringCaseEvaluationResultJa610488 == "NON_FINANCIAL" && (stringCaseEvaluationResultD6001954 == "Passive" || stringCaseEvaluationResultD6001954 == "Passive_Investment"))
            {
                if (string.IsNullOrEmpty(stringCaseEvaluationResultC4B99035) ||
                    !ValidatorHelpers.IsTextLengthValid(stringCaseEvaluationResultC4B99035))
                {
                    validationFailures.Add(new ValidationFailure("CrcAeoLegalArrangementOther", "Validation failed."));
                }
            }
            // The answer itself only has to be non-empty and pass the length check. A value such
            // as "NO" or "yes" satisfies this block, but because the later gates compare with
            // "YES" exactly, it leaves persons two to four unchecked.
            if (statusOfController == "LEGAL_TRUE" && stringCaseEvaluationResultJa610488 == "NON_FINANCIAL" && (stringCaseEvaluationResultD6001954 == "Passive" || stringCaseEvaluationResultD6001954 == "Passive_Investment"))
            {
                if (string.IsNullOrEmpty(stringCaseEvaluationResult1Fb4E1G1) ||
                    !ValidatorHelpers.IsTextLengthValid(stringCaseEvaluationResult1Fb4E1G1))
                {
                    validationFailures.Add(new ValidationFailure("CrcAeolAddAnotherControllingPerson", "Validation failed."));
                }
            }
            // Level four adds the second-person answer being exactly "YES". For example, with the
            // answer "YES" and an empty second family name, CrcAeolCp1FamilyNameC2 is reported.
            // The same empty name with the answer "NO" produces no failure.
            if (statusOfController == "LEGAL_TRUE" && stringCaseEvaluationResultJa610488 == "NON_FINANCIAL" && (stringCaseEvaluationResultD6001954 == "Passive" || stringCaseEvaluationResultD6001954 == "Passive_Investment") && stringCaseEvaluationResult1Fb4E1G1 == "YES")
            {
                // Person two's first name follows the optional pattern: it is reported only when
                // present and rejected by the length check.
                if (!string.IsNullOrEmpty(stringCaseEvaluationResultDf1D1Bc5) &&
                    !ValidatorHelpers.IsTextLengthValid(stringCaseEvaluationResultDf1D1Bc5))
                {
                    validationFailures.Add(new ValidationFailure("CrcAeolCp1FirstNameC2", "Validation failed."));
                }
            }
            if (statusOfController == "LEGAL_TRUE" && stringCaseEvaluationResultJa610488 == "NON_FINANCIAL" && (stringCaseEvaluationResultD6001954 == "Passive" || stringCaseEvaluationResultD6001954 == "Passive_Investment") && stringCaseEvaluationResult1Fb4E1G1 == "YES")
            {
                if (string.IsNullOrEmpty(stringCaseEvaluationResult3C537Cd2) ||
                    !ValidatorHelpers.IsTextLengthValid(stringCaseEvaluationResult3C537Cd2))
                {
                    validationFailures.Add(new ValidationFailure("CrcAeolCp1FamilyNameC2", "Validation failed."));
                }
            }
            if (statusOfController == "LEGAL_TRUE" && stringCaseEvaluationResultJa610488 == "NON_FINANCIAL" && (stringCaseEvaluationResultD6001954 == "Passive" || stringCaseEvaluationResultD6001954 == "Passive_Investment") && stringCaseEvaluationResult1Fb4E1G1 == "YES")
            {
                // Person two's date is judged only by IsValidDate, like person one's, and is
                // reported under CrcAeolDateOfBirthC2.
                if (!ValidatorHelpers.IsValidDate(dateTimeCaseEvaluationResult9848F596))
                {
                    validationFailures.Add(new ValidationFailure("CrcAeolDateOfBirthC2", "Validation failed."));
                }
            }
            // Although this block checks person two, its key and failure name carry Cp2 rather
            // than the Cp1…C2 form used by the neighbouring blocks.
            if (statusOfController == "LEGAL_TRUE" && stringCaseEvaluationResultJa610488 == "NON_FINANCIAL" && (stringCaseEvaluationResultD6001954 == "Passive" || stringCaseEvaluationResultD6001954 == "Passive_Investment") && stringCaseEvaluationResult1Fb4E1G1 == "YES")
            {
                if (string.IsNullOrEmpty(stringCaseEvaluationResultEf571B01) ||
                    !ValidatorHelpers.IsTextLengthValid(stringCaseEvaluationResultEf571B01))
                {
                    validationFailures.Add(new ValidationFailure("CrcAeolCp2PlaceOfBirth", "Validation failed."));
                }
            }
            if (statusOfController == "LEGAL_TRUE" && stringCaseEvaluationResultJa610488 == "NON_FINANCIAL" && (stringCaseEvaluationResultD6001954 == "Passive" || stringCaseEvaluationResultD6001954 == "Passive_Investment") && stringCaseEvaluationResult1Fb4E1G1 == "YES")
            {
                if (string.IsNullOrEmpty(stringCaseEvaluationResult2C1F44B2) ||
                    !ValidatorHelpers.IsTextLengthValid(stringCaseEvaluationResult2C1F44B2))
                {
                    validationFailures.Add(new ValidationFailure("CrcAeolCp1AddressC2", "Validation failed."));
                }
            }
            if (statusOfController == "LEGAL_TRUE" && stringCaseEvaluationResultJa610488 == "NON_FINANCIAL" && (stringCaseEvaluationResultD6001954 == "Passive" || stringCaseEvaluationResultD6001954 == "Passive_Investment") && stringCaseEvaluationResult1Fb4E1G1 == "YES")
            {
                if (string.IsNullOrEmpty(stringCaseEvaluationResult743C1C56) ||
                    !ValidatorHelpers.IsTextLengthValid(stringCaseEvaluationResult743C1C56))
                {
                    validationFailures.Add(new ValidationFailure("CrcAeolCp1CityTownC2", "Validation failed."));
                }
            }
            if (statusOfController == "LEGAL_TRUE" && stringCaseEvaluationResultJa610488 == "NON_FINANCIAL" && (stringCaseEvaluationResultD6001954 == "Passive" || stringCaseEvaluationResultD6001954 == "Passive_Investment") && stringCaseEvaluationResult1Fb4E1G1 == "YES")
            {
                if (string.IsNullOrEmpty(stringCaseEvaluationResultF5A470A8) ||
                    !ValidatorHelpers.IsTextLengthValid(stringCaseEvaluationResultF5A470A8))
                {
                    validationFailures.Add(new ValidationFailure("CrcAeolCp1PostalCodeC2", "Validation failed."));
                }
            }
            // The doubled status, classification, type and "YES" comparisons reduce to the same
            // condition as the other person-two gates, so this country check fires exactly when
            // they do.
            if (statusOfController == "LEGAL_TRUE" && statusOfController == "LEGAL_TRUE" && stringCaseEvaluationResultJa610488 == "NON_FINANCIAL" && (stringCaseEvaluationResultD6001954 == "Passive" || stringCaseEvaluationResultD6001954 == "Passive_Investment") && stringCaseEvaluationResultJa610488 == "NON_FINANCIAL" && (stringCaseEvaluationResultD6001954 == "Passive" || stringCaseEvaluationResultD6001954 == "Passive_Investment") && stringCaseEvaluationResult1Fb4E1G1 == "YES" && stringCaseEvaluationResult1Fb4E1G1 == "YES")
            {
                if (string.IsNullOrEmpty(stringCaseEvaluationResultF17167B6) ||
                    !ValidatorHelpers.IsTextLengthValid(stringCaseEvaluationResultF17167B6))
                {
                    validationFailures.Add(new ValidationFailure("CrcAeolCp1CountryC2", "Validation failed."));
                }
            }
            // As for person one, person two's legal person and two arrangement fields are required
            // independently of each other.
            if (statusOfController == "LEGAL_TRUE" && stringCaseEvaluationResultJa610488 == "NON_FINANCIAL" && (stringCaseEvaluationResultD6001954 == "Passive" || stringCaseEvaluationResultD6001954 == "Passive_Investment") && stringCaseEvaluationResult1Fb4E1G1 == "YES")
            {
                if (string.IsNullOrEmpty(stringCaseEvaluationResultE4882foj) ||
                    !ValidatorHelpers.IsTextLengthValid(stringCaseEvaluationResultE4882foj))
                {
                    validationFailures.Add(new ValidationFailure("CrcAeolLegalPersonC2", "Validation failed."));
                }
            }
            if (statusOfController == "LEGAL_TRUE" && stringCaseEvaluationResultJa610488 == "NON_FINANCIAL" && (stringCaseEvaluationResultD6001954 == "Passive" || stringCaseEvaluationResultD6001954 == "Passive_Investment") && stringCaseEvaluationResult1Fb4E1G1 == "YES")
            {
                if (string.IsNullOrEmpty(stringCaseEvaluationResultFe3D8139) ||
                    !ValidatorHelpers.IsTextLengthValid(stringCaseEvaluationResultFe3D8139))
                {
                    validationFailures.Add(new ValidationFailure("CrcAeoLegalArrangementTrustC2", "Validation failed."));
                }
            }
            if (statusOfController == "LEGAL_TRUE" && stringCaseEvaluationResultJa610488 == "NON_FINANCIAL" && (stringCaseEvaluationResultD6001954 == "Passive" || stringCaseEvaluationResultD6001954 == "Passive_Investment") && stringCaseEvaluationResult1Fb4E1G1 == "YES")
            {
                if (string.IsNullOrEmpty(stringCaseEvaluationResultC4B99034) ||
                    !ValidatorHelpers.IsTextLengthValid(stringCaseEvaluationResultC4B99034))
                {
                    validationFailures.Add(new ValidationFailure("CrcAeoLegalArrangementOtherC2", "Validation failed."));
                }
            }
            // The third-person answer is required only once person two is checked. When the second
            // answer is not "YES", this answer is never examined, even if it is empty.
            if (statusOfController == "LEGAL_TRUE" && stringCaseEvaluationResultJa610488 == "NON_FINANCIAL" && (stringCaseEvaluationResultD6001954 == "Passive" || stringCaseEvaluationResultD6001954 == "Passive_Investment") && stringCaseEvaluationResult1Fb4E1G1 == "YES")
            {
                if (string.IsNullOrEmpty(stringCaseEvaluationResult1Fb4E101) ||
                    !ValidatorHelpers.IsTextLengthValid(stringCaseEvaluationResult1Fb4E101))
                {
                    validationFailures.Add(new ValidationFailure("CrcAeolAddThirdControllingPerson", "Validation failed."));
                }
            }
            // Level five requires both the second and third answers to be exactly "YES". With
            // "YES" and "YES", person three is checked. With "NO" and "YES", the third answer is
            // not even required and person three is skipped.
            if (statusOfController == "LEGAL_TRUE" && stringCaseEvaluationResultJa610488 == "NON_FINANCIAL" && (stringCaseEvaluationResultD6001954 == "Passive" || stringCaseEvaluationResultD6001954 == "Passive_Investment") && stringCaseEvaluationResult1Fb4E1G1 == "YES" && stringCaseEvaluationResult1Fb4E101 == "YES")
            {
                if (!string.IsNullOrEmpty(stringCaseEvaluationResultBd3F6B9B) &&
                    !ValidatorHelpers.IsTextLengthValid(stringCaseEvaluationResultBd3F6B9B))
                {
                    validationFailures.Add(new ValidationFailure("CrcAeolCP3FirstName", "Validation failed."));
                }
            }
            if (statusOfController == "LEGAL_TRUE" && stringCaseEvaluationResultJa610488 == "NON_FINANCIAL" && (stringCaseEvaluationResultD6001954 == "Passive" || stringCaseEvaluationResultD6001954 == "Passive_Investment") && stringCaseEvaluationResult1Fb4E1G1 == "YES" && stringCaseEvaluationResult1Fb4E101 == "YES")
            {
                if (string.IsNullOrEmpty(stringCaseEvaluationResultLe328C8A) ||
                    !ValidatorHelpers.IsTextLengthValid(stringCaseEvaluationResultLe328C8A))
                {
                    validationFailures.Add(new ValidationFailure("CrcAeolCP3FamilyName", "Validation failed."));
                }
            }
            if (statusOfController == "LEGAL_TRUE" && stringCaseEvaluationResultJa610488 == "NON_FINANCIAL" && (stringCaseEvaluationResultD6001954 == "Passive" || stringCaseEvaluationResultD6001954 == "Passive_Investment") && stringCaseEvaluationResult1Fb4E1G1 == "YES" && stringCaseEvaluationResult1Fb4E101 == "YES")
            {
                // Person three's date goes through the same IsValidDate check as the other
                // persons' dates.
                if (!ValidatorHelpers.IsValidDate(dateTimeCaseEvaluationResultB4289D03))
                {
                    validationFailures.Add(new ValidationFailure("CrcAeolCP3DateOfBirth", "Validation failed."));
                }
            }
            if (statusOfController == "LEGAL_TRUE" && stringCaseEvaluationResultJa610488 == "NON_FINANCIAL" && (stringCaseEvaluationResultD6001954 == "Passive" || stringCaseEvaluationResultD6001954 == "Passive_Investment") && stringCaseEvaluationResult1Fb4E1G1 == "YES" && stringCaseEvaluationResult1Fb4E101 == "YES")
            {
                if (string.IsNullOrEmpty(stringCaseEvaluationResult7159D983) ||
                    !ValidatorHelpers.IsTextLengthValid(stringCaseEvaluationResult7159D983))
                {
                    validationFailures.Add(new ValidationFailure("CrcAeolCP3PlaceOfBirth", "Validation failed."));
                }
            }
            if (statusOfController == "LEGAL_TRUE" && stringCaseEvaluationResultJa610488 == "NON_FINANCIAL" && (stringCaseEvaluationResultD6001954 == "Passive" || stringCaseEvaluationResultD6001954 == "Passive_Investment") && stringCaseEvaluationResult1Fb4E1G1 == "YES" && stringCaseEvaluationResult1Fb4E101 == "YES")
            {
                if (string.IsNullOrEmpty(stringCaseEvaluationResult27166F8B) ||
                    !ValidatorHelpers.IsTextLengthValid(stringCaseEvaluationResult27166F8B))
                {
                    validationFailures.Add(new ValidationFailure("CrcAeolCP3Address", "Validation failed."));
                }
            }
            if (statusOfController == "LEGAL_TRUE" && stringCaseEvaluationResultJa610488 == "NON_FINANCIAL" && (stringCaseEvaluationResultD6001954 == "Passive" || stringCaseEvaluationResultD6001954 == "Passive_Investment") && stringCaseEvaluationResult1Fb4E1G1 == "YES" && stringCaseEvaluationResult1Fb4E101 == "YES")
            {
                if (string.IsNullOrEmpty(stringCaseEvaluationResult673E8B22) ||
                    !ValidatorHelpers.IsTextLengthValid(stringCaseEvaluationResult673E8B22))
                {
                    validationFailures.Add(new ValidationFailure("CrcAeolCP3CityTown", "Validation failed."));
                }
            }
            if (statusOfController == "LEGAL_TRUE" && stringCaseEvaluationResultJa610488 == "NON_FINANCIAL" && (stringCaseEvaluationResultD6001954 == "Passive" || stringCaseEvaluationResultD6001954 == "Passive_Investment") && stringCaseEvaluationResult1Fb4E1G1 == "YES" && stringCaseEvaluationResult1Fb4E101 == "YES")
            {
                if (string.IsNullOrEmpty(stringCaseEvaluationResult97401A5D) ||
                    !ValidatorHelpers.IsTextLengthValid(stringCaseEvaluationResult97401A5D))
                {
                    validationFailures.Add(new ValidationFailure("CrcAeolCP3PostalCode", "Validation failed."));
                }
            }
            // The third answer is compared with "YES" three times here, and the other terms are
            // doubled. The outcome is the same as the plain level-five gate, so this country check
            // runs with the rest of person three.
            if (statusOfController == "LEGAL_TRUE" && statusOfController == "LEGAL_TRUE" && stringCaseEvaluationResultJa610488 == "NON_FINANCIAL" && (stringCaseEvaluationResultD6001954 == "Passive" || stringCaseEvaluationResultD6001954 == "Passive_Investment") && stringCaseEvaluationResultJa610488 == "NON_FINANCIAL" && (stringCaseEvaluationResultD6001954 == "Passive" || stringCaseEvaluationResultD6001954 == "Passive_Investment") && stringCaseEvaluationResult1Fb4E1G1 == "YES" && stringCaseEvaluationResult1Fb4E101 == "YES" && stringCaseEvaluationResult1Fb4E101 == "YES" && stringCaseEvaluationResult1Fb4E101 == "YES")
            {
                if (string.IsNullOrEmpty(stringCaseEvaluationResultA7E69F99) ||
                    !ValidatorHelpers.IsTextLengthValid(stringCaseEvaluationResultA7E69F99))
                {
                    validationFailures.Add(new ValidationFailure("CrcAeolCP3Country", "Validation failed."));
                }
            }
            if (statusOfController == "LEGAL_TRUE" && stringCaseEvaluationResultJa610488 == "NON_FINANCIAL" && (stringCaseEvaluationResultD6001954 == "Passive" || stringCaseEvaluationResultD6001954 == "Passive_Investment") && stringCaseEvaluationResult1Fb4E1G1 == "YES" && stringCaseEvaluationResult1Fb4E101 == "YES")
            {
                if (string.IsNullOrEmpty(stringCaseEvaluationResultEa262C34) ||
                    !ValidatorHelpers.IsTextLengthValid(stringCaseEvaluationResultEa262C34))
                {
                    validationFailures.Add(new ValidationFailure("CrcAeolCP3LegalPerson", "Validation failed."));
                }
            }
            if (statusOfController == "LEGAL_TRUE" && stringCaseEvaluationResultJa610488 == "NON_FINANCIAL" && (stringCaseEvaluationResultD6001954 == "Passive" || stringCaseEvaluationResultD6001954 == "Passive_Investment") && stringCaseEvaluationResult1Fb4E1G1 == "YES" && stringCaseEvaluationResult1Fb4E101 == "YES")
            {
                if (string.IsNullOrEmpty(stringCaseEvaluationResultBa914BC1) ||
                    !ValidatorHelpers.IsTextLengthValid(stringCaseEvaluationResultBa914BC1))
                {
                    validationFailures.Add(new ValidationFailure("CrcAeolCP3LegalArrangementTrust", "Validation failed."));
                }
            }
            if (statusOfController == "LEGAL_TRUE" && stringCaseEvaluationResultJa610488 == "NON_FINANCIAL" && (stringCaseEvaluationResultD6001954 == "Passive" || stringCaseEvaluationResultD6001954 == "Passive_Investment") && stringCaseEvaluationResult1Fb4E1G1 == "YES" && stringCaseEvaluationResult1Fb4E101 == "YES")
            {
                if (string.IsNullOrEmpty(stringCaseEvaluationResult225F9A99) ||
                    !ValidatorHelpers.IsTextLengthValid(stringCaseEvaluationResult225F9A99))
                {
                    validationFailures.Add(new ValidationFailure("CrcAeolCP3LegalArrangementOther", "Validation failed."));
                }
            }
            // Required whenever person three is checked, and compared with "YES" only in the gates
            // that follow.
            if (statusOfController == "LEGAL_TRUE" && stringCaseEvaluationResultJa610488 == "NON_FINANCIAL" && (stringCaseEvaluationResultD6001954 == "Passive" || stringCaseEvaluationResultD6001954 == "Passive_Investment") && stringCaseEvaluationResult1Fb4E1G1 == "YES" && stringCaseEvaluationResult1Fb4E101 == "YES")
            {
                if (string.IsNullOrEmpty(stringCaseEvaluationResultD0329Effp) ||
                    !ValidatorHelpers.IsTextLengthValid(stringCaseEvaluationResultD0329Effp))
                {
                    validationFailures.Add(new ValidationFailure("CrcAeolAddFourthControllingPerson", "Validation failed."));
                }
            }
            // Level six: the fourth answer alone is not enough, because all three answers must be
            // exactly "YES". For example, answers "YES", "NO", "YES" skip person four entirely,
            // since the third answer fails the gate.
            if (statusOfController == "LEGAL_TRUE" && stringCaseEvaluationResultJa610488 == "NON_FINANCIAL" && (stringCaseEvaluationResultD6001954 == "Passive" || stringCaseEvaluationResultD6001954 == "Passive_Investment") && (stringCaseEvaluationResult1Fb4E1G1 == "YES" && stringCaseEvaluationResult1Fb4E101 == "YES") && stringCaseEvaluationResultD0329Effp == "YES")
            {
                // Person four's first name follows the same optional pattern as the other first
                // names.
                if (!string.IsNullOrEmpty(stringCaseEvaluationResultBd3F6B9C) &&
                    !ValidatorHelpers.IsTextLengthValid(stringCaseEvaluationResultBd3F6B9C))
                {
                    validationFailures.Add(new ValidationFailure("CrcAeolCP4FirstName", "Validation failed."));
                }
            }
            if (statusOfController == "LEGAL_TRUE" && stringCaseEvaluationResultJa610488 == "NON_FINANCIAL" && (stringCaseEvaluationResultD6001954 == "Passive" || stringCaseEvaluationResultD6001954 == "Passive_Investment") && (stringCaseEvaluationResult1Fb4E1G1 == "YES" && stringCaseEvaluationResult1Fb4E101 == "YES") && stringCaseEvaluationResultD0329Effp == "YES")
            {
                if (string.IsNullOrEmpty(stringCaseEvaluationResultLe328C8B) ||
                    !ValidatorHelpers.IsTextLengthValid(stringCaseEvaluationResultLe328C8B))
                {
                    validationFailures.Add(new ValidationFailure("CrcAeolCP4FamilyName", "Validation failed."));
                }
            }
            // The date read into cp4DateOfBirth is checked like the other dates and reported under
            // CrcAeolCP4DateOfBirth.
            if (statusOfController == "LEGAL_TRUE" && stringCaseEvaluationResultJa610488 == "NON_FINANCIAL" && (stringCaseEvaluationResultD6001954 == "Passive" || stringCaseEvaluationResultD6001954 == "Passive_Investment") && (stringCaseEvaluationResult1Fb4E1G1 == "YES" && stringCaseEvaluationResult1Fb4E101 == "YES") && stringCaseEvaluationResultD0329Effp == "YES")
            {
                if (!ValidatorHelpers.IsValidDate(cp4DateOfBirth))
                {
                    validationFailures.Add(new ValidationFailure("CrcAeolCP4DateOfBirth", "Validation failed."));
                }
            }
            if (statusOfController == "LEGAL_TRUE" && stringCaseEvaluationResultJa610488 == "NON_FINANCIAL" && (stringCaseEvaluationResultD6001954 == "Passive" || stringCaseEvaluationResultD6001954 == "Passive_Investment") && (stringCaseEvaluationResult1Fb4E1G1 == "YES" && stringCaseEvaluationResult1Fb4E101 == "YES") && stringCaseEvaluationResultD0329Effp == "YES")
            {
                if (string.IsNullOrEmpty(stringCaseEvaluationResult7159D984) ||
                    !ValidatorHelpers.IsTextLengthValid(stringCaseEvaluationResult7159D984))
                {
                    validationFailures.Add(new ValidationFailure("CrcAeolCP4PlaceOfBirth", "Validation failed."));
                }
            }
            if (statusOfController == "LEGAL_TRUE" && stringCaseEvaluationResultJa610488 == "NON_FINANCIAL" && (stringCaseEvaluationResultD6001954 == "Passive" || stringCaseEvaluationResultD6001954 == "Passive_Investment") && (stringCaseEvaluationResult1Fb4E1G1 == "YES" && stringCaseEvaluationResult1Fb4E101 == "YES") && stringCaseEvaluationResultD0329Effp == "YES")
            {
                if (string.IsNullOrEmpty(stringCaseEvaluationResult27166F8C) ||
                    !ValidatorHelpers.IsTextLengthValid(stringCaseEvaluationResult27166F8C))
                {
                    validationFailures.Add(new ValidationFailure("CrcAeolCP4Address", "Validation failed."));
                }
            }
            if (statusOfController == "LEGAL_TRUE" && stringCaseEvaluationResultJa610488 == "NON_FINANCIAL" && (stringCaseEvaluationResultD6001954 == "Passive" || stringCaseEvaluationResultD6001954 == "Passive_Investment") && (stringCaseEvaluationResult1Fb4E1G1 == "YES" && stringCaseEvaluationResult1Fb4E101 == "YES") && stringCaseEvaluationResultD0329Effp == "YES")
            {
                if (string.IsNullOrEmpty(stringCaseEvaluationResult673E8B23) ||
                    !ValidatorHelpers.IsTextLengthValid(stringCaseEvaluationResult673E8B23))
                {
                    validationFailures.Add(new ValidationFailure("CrcAeolCP4CityTown", "Validation failed."));
                }
            }
            if (statusOfController == "LEGAL_TRUE" && stringCaseEvaluationResultJa610488 == "NON_FINANCIAL" && (stringCaseEvaluationResultD6001954 == "Passive" || stringCaseEvaluationResultD6001954 == "Passive_Investment") && (stringCaseEvaluationResult1Fb4E1G1 == "YES" && stringCaseEvaluationResult1Fb4E101 == "YES") && stringCaseEvaluationResultD0329Effp == "YES")
            {
                if (string.IsNullOrEmpty(stringCaseEvaluationResult97401A5E) ||
                    !ValidatorHelpers.IsTextLengthValid(stringCaseEvaluationResult97401A5E))
                {
                    validationFailures.Add(new ValidationFailure("CrcAeolCP4PostalCode", "Validation failed."));
                }
            }
            // The grouped and repeated "YES" comparisons still reduce to the same three answers
            // being "YES", so the country check follows the other person-four blocks. Unlike
            // persons one to three, person four has no further add-another question.
            if (statusOfController == "LEGAL_TRUE" && statusOfController == "LEGAL_TRUE" && stringCaseEvaluationResultJa610488 == "NON_FINANCIAL" && (stringCaseEvaluationResultD6001954 == "Passive" || stringCaseEvaluationResultD6001954 == "Passive_Investment") && stringCaseEvaluationResultJa610488 == "NON_FINANCIAL" && (stringCaseEvaluationResultD6001954 == "Passive" || stringCaseEvaluationResultD6001954 == "Passive_Investment") && (stringCaseEvaluationResult1Fb4E1G1 == "YES" && stringCaseEvaluationResult1Fb4E101 == "YES" && stringCaseEvaluationResult1Fb4E101 == "YES" && stringCaseEvaluationResult1Fb4E101 == "YES" && stringCaseEvaluationResultD0329Effp == "YES") && stringCaseEvaluationResultD0329Effp == "YES")
            {
                if (string.IsNullOrEmpty(stringCaseEvaluationResultA7E69F9A) ||
                    !ValidatorHelpers.IsTextLengthValid(stringCaseEvaluationResultA7E69F9A))
                {
                    validationFailures.Add(new ValidationFailure("CrcAeolCP4Country", "Validation failed."));
                }
            }
            // Person four's legal person and two arrangement fields are again each required
            // independently.
            if (statusOfController == "LEGAL_TRUE" && stringCaseEvaluationResultJa610488 == "NON_FINANCIAL" && (stringCaseEvaluationResultD6001954 == "Passive" || stringCaseEvaluationResultD6001954 == "Passive_Investment") && (stringCaseEvaluationResult1Fb4E1G1 == "YES" && stringCaseEvaluationResult1Fb4E101 == "YES") && stringCaseEvaluationResultD0329Effp == "YES")
            {
                if (string.IsNullOrEmpty(stringCaseEvaluationResultEa262C35) ||
                    !ValidatorHelpers.IsTextLengthValid(stringCaseEvaluationResultEa262C35))
                {
                    validationFailures.Add(new ValidationFailure("CrcAeolCP4LegalPerson", "Validation failed."));
                }
            }
            if (statusOfController == "LEGAL_TRUE" && stringCaseEvaluationResultJa610488 == "NON_FINANCIAL" && (stringCaseEvaluationResultD6001954 == "Passive" || stringCaseEvaluationResultD6001954 == "Passive_Investment") && (stringCaseEvaluationResult1Fb4E1G1 == "YES" && stringCaseEvaluationResult1Fb4E101 == "YES") && stringCaseEvaluationResultD0329Effp == "YES")
            {
                if (string.IsNullOrEmpty(stringCaseEvaluationResultBa914BC2) ||
                    !ValidatorHelpers.IsTextLengthValid(stringCaseEvaluationResultBa914BC2))
                {
                    validationFailures.Add(new ValidationFailure("CrcAeolCP4LegalArrangementTrust", "Validation failed."));
                }
            }
            if (statusOfController == "LEGAL_TRUE" && stringCaseEvaluationResultJa610488 == "NON_FINANCIAL" && (stringCaseEvaluationResultD6001954 == "Passive" || stringCaseEvaluationResultD6001954 == "Passive_Investment") && (stringCaseEvaluationResult1Fb4E1G1 == "YES" && stringCaseEvaluationResult1Fb4E101 == "YES") && stringCaseEvaluationResultD0329Effp == "YES")
            {
                if (string.IsNullOrEmpty(stringCaseEvaluationResult225F9A9A) ||
                    !ValidatorHelpers.IsTextLengthValid(stringCaseEvaluationResult225F9A9A))
                {
                    validationFailures.Add(new ValidationFailure("CrcAeolCP4LegalArrangementOther", "Validation failed."));
                }
            }
            // This branch runs only for the exact status "LEGAL_FALSE". The status cannot equal
            // both strings, so such an entity never gets failures from the blocks above, whatever
            // its classification or person keys hold.
            if (statusOfController == "LEGAL_FALSE")
            {
                // The policy-holder answer follows the required pattern: null, empty or rejected
                // by the length check each produce a failure.
                if (string.IsNullOrEmpty(addAnotherPolicyHolder) || !ValidatorHelpers.IsTextLengthValid(addAnotherPolicyHolder))
                {
                    validationFailures.Add(new ValidationFailure("CrcAeolAddAnotherPolicyHolder", "Validation failed."));
                }
            }
            // The relationship value is required only when the answer is exactly "YES". For
            // example, "LEGAL_FALSE" with the answer "YES" and a null relationship gives one
            // failure, for CrcAeolRelationshipToOther. An empty answer gives only the
            // CrcAeolAddAnotherPolicyHolder failure, because "" is not "YES".
            if (statusOfController == "LEGAL_FALSE" && addAnotherPolicyHolder == "YES")
            {
                if (string.IsNullOrEmpty(relationshipToOther) || !ValidatorHelpers.IsTextLengthValid(relationshipToOther))
                {
                    validationFailures.Add(new ValidationFailure("CrcAeolRelationshipToOther", "Validation failed."));
                }
            }

            // Wraps the collected list in a FluentValidation result, whose IsValid is true only
            // when the list is empty. Each key is checked in at most one block, so a key appears
            // at most once in the result.
            return new ValidationResult(validationFailures);
        }

        #endregion
    }
}
