/*
 * Validates one submitted entity for this tag. Each field value is read from the entity with
 * JsonHelpers.GetValue, then a long run of independent if-blocks checks the fields, and each block
 * may add one ValidationFailure named after its field. IfLegal picks the path. LEGAL_TRUE leads
 * through the entity classification, a non-financial entity type and up to four chained
 * controlling-person blocks. LEGAL_FALSE leads to a short policy-holder branch. Every failure is
 * collected rather than stopping at the first, and the whole list becomes the returned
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
    /// Overrides IsSatisfiedby from ITagSpecificValidator and holds no fields, so each call works
    /// only from the entity it is given and calls share no state.
    /// </summary>
    class AppProcessCrcAeol2ndLuxTagValidator : ITagSpecificValidator
    {
        /// <summary>
        /// Builds its result from every failure found. An entity that takes no branch, for example
        /// one whose IfLegal is neither LEGAL_TRUE nor LEGAL_FALSE, gets an empty list and so a
        /// result with no errors.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            // Failures are only appended, in the order of the if-blocks below, and each field name
            // is used by exactly one block, so a field appears at most once and the block order
            // sets the order callers see.
            List<ValidationFailure> errors = new List<ValidationFailure> { };

            #region GetElementValue
            // All values are read up front, even for branches that will not run. The same key
            // strings are reused as the property names of the failures, so renaming a key means
            // changing it in both places.
            string CRSAEOIStandardsEntity = JsonHelpers.GetValue<string>(entity, "CRSAEOIStandardsEntity");
            // Needed only when the classification is FINANCIAL, but read unconditionally like
            // every other field.
            string CrcAeolTaxCrsFinancial = JsonHelpers.GetValue<string>(entity, "CrcAeolTaxCrsFinancial");
            // Its exact value decides whether any controlling-person field is checked at all.
            string CrcAeolNonFinancialEntityType = JsonHelpers.GetValue<string>(entity, "CrcAeolNonFinancialEntityType");
            // The fields from here through crcAeoLegalArrangementOther belong to the first
            // controlling person and are checked only on the passive non-financial path.
            string crcAeolCp1FirstName = JsonHelpers.GetValue<string>(entity, "CrcAeolCp1FirstName");
            string crcAeolCp1FamilyName = JsonHelpers.GetValue<string>(entity, "CrcAeolCp1FamilyName");
            // Dates are read as DateTime rather than string, so they skip the empty and length
            // checks and are judged only by ValidatorHelpers.IsValidDate.
            DateTime crcAeolDateOfBirth = JsonHelpers.GetValue<DateTime>(entity, "CrcAeolDateOfBirth");
            string crcAeolCp1PlaceOfBirth = JsonHelpers.GetValue<string>(entity, "CrcAeolCp1PlaceOfBirth");
            string crcAeolCp1Address = JsonHelpers.GetValue<string>(entity, "CrcAeolCp1Address");
            string crcAeolCp1CityTown = JsonHelpers.GetValue<string>(entity, "CrcAeolCp1CityTown");
            string crcAeolCp1PostalCode = JsonHelpers.GetValue<string>(entity, "CrcAeolCp1PostalCode");
            string crcAeolCp1Country = JsonHelpers.GetValue<string>(entity, "CrcAeolCp1Country");
            string crcAeolLegalPerson = JsonHelpers.GetValue<string>(entity, "CrcAeolLegalPerson");
            string crcAeoLegalArrangementTrust = JsonHelpers.GetValue<string>(entity, "CrcAeoLegalArrangementTrust");
            string crcAeoLegalArrangementOther = JsonHelpers.GetValue<string>(entity, "CrcAeoLegalArrangementOther");
            // This answer opens the second-person block, whose checks run only when it is exactly
            // "YES".
            string crcAeolAddAnotherControllingPerson = JsonHelpers.GetValue<string>(entity, "CrcAeolAddAnotherControllingPerson");
            // Second-person fields mostly carry a C2 suffix, but place of birth is read from
            // CrcAeolCp2PlaceOfBirth; each key is used exactly as written.
            string crcAeolCp1FirstNameC2 = JsonHelpers.GetValue<string>(entity, "CrcAeolCp1FirstNameC2");
            string crcAeolCp1FamilyNameC2 = JsonHelpers.GetValue<string>(entity, "CrcAeolCp1FamilyNameC2");
            // The second person's date is read as DateTime like the first's, so it can never fail
            // as empty.
            DateTime crcAeolDateOfBirthC2 = JsonHelpers.GetValue<DateTime>(entity, "CrcAeolDateOfBirthC2");
            string crcAeolCp2PlaceOfBirth = JsonHelpers.GetValue<string>(entity, "CrcAeolCp2PlaceOfBirth");
            string crcAeolCp1AddressC2 = JsonHelpers.GetValue<string>(entity, "CrcAeolCp1AddressC2");
            string crcAeolCp1CityTownC2 = JsonHelpers.GetValue<string>(entity, "CrcAeolCp1CityTownC2");
            string crcAeolCp1PostalCodeC2 = JsonHelpers.GetValue<string>(entity, "CrcAeolCp1PostalCodeC2");
            string crcAeolCp1CountryC2 = JsonHelpers.GetValue<string>(entity, "CrcAeolCp1CountryC2");
            string crcAeolLegalPersonC2 = JsonHelpers.GetValue<string>(entity, "CrcAeolLegalPersonC2");
            string crcAeoLegalArrangementTrustC2 = JsonHelpers.GetValue<string>(entity, "CrcAeoLegalArrangementTrustC2");
            string crcAeoLegalArrangementOtherC2 = JsonHelpers.GetValue<string>(entity, "CrcAeoLegalArrangementOtherC2");
            // This answer opens the third-person block, which also requires the second-person
            // answer to be "YES".
            string crcAeolAddThirdControllingPerson = JsonHelpers.GetValue<string>(entity, "CrcAeolAddThirdControllingPerson");
            // Third- and fourth-person keys use the CP3 and CP4 casing shown, not the Cp1 style of
            // the first person.
            string crcAeolCP3FirstName = JsonHelpers.GetValue<string>(entity, "CrcAeolCP3FirstName");
            string crcAeolCP3FamilyName = JsonHelpers.GetValue<string>(entity, "CrcAeolCP3FamilyName");
            DateTime crcAeolCP3DateOfBirth = JsonHelpers.GetValue<DateTime>(entity, "CrcAeolCP3DateOfBirth");
            string crcAeolCP3PlaceOfBirth = JsonHelpers.GetValue<string>(entity, "CrcAeolCP3PlaceOfBirth");
            string crcAeolCP3Address = JsonHelpers.GetValue<string>(entity, "CrcAeolCP3Address");
            string crcAeolCP3CityTown = JsonHelpers.GetValue<string>(entity, "CrcAeolCP3CityTown");
            string crcAeolCP3PostalCode = JsonHelpers.GetValue<string>(entity, "CrcAeolCP3PostalCode");
            string crcAeolCP3Country = JsonHelpers.GetValue<string>(entity, "CrcAeolCP3Country");
            string crcAeolCP3LegalPerson = JsonHelpers.GetValue<string>(entity, "CrcAeolCP3LegalPerson");
            string crcAeolCP3LegalArrangementTrust = JsonHelpers.GetValue<string>(entity, "CrcAeolCP3LegalArrangementTrust");
            string crcAeolCP3LegalArrangementOther = JsonHelpers.GetValue<string>(entity, "CrcAeolCP3LegalArrangementOther");
            // This answer opens the fourth-person block, which needs the second- and third-person
            // answers as "YES" too.
            string crcAeolAddFourthControllingPerson = JsonHelpers.GetValue<string>(entity, "CrcAeolAddFourthControllingPerson");
            string crcAeolCP4FirstName = JsonHelpers.GetValue<string>(entity, "CrcAeolCP4FirstName");
            string crcAeolCP4FamilyName = JsonHelpers.GetValue<string>(entity, "CrcAeolCP4FamilyName");
            DateTime crcAeolCP4DateOfBirth = JsonHelpers.GetValue<DateTime>(entity, "CrcAeolCP4DateOfBirth");
            string crcAeolCP4PlaceOfBirth = JsonHelpers.GetValue<string>(entity, "CrcAeolCP4PlaceOfBirth");
            string crcAeolCP4Address = JsonHelpers.GetValue<string>(entity, "CrcAeolCP4Address");
            string crcAeolCP4CityTown = JsonHelpers.GetValue<string>(entity, "CrcAeolCP4CityTown");
            string crcAeolCP4PostalCode = JsonHelpers.GetValue<string>(entity, "CrcAeolCP4PostalCode");
            string crcAeolCP4Country = JsonHelpers.GetValue<string>(entity, "CrcAeolCP4Country");
            string crcAeolCP4LegalPerson = JsonHelpers.GetValue<string>(entity, "CrcAeolCP4LegalPerson");
            string crcAeolCP4LegalArrangementTrust = JsonHelpers.GetValue<string>(entity, "CrcAeolCP4LegalArrangementTrust");
            string crcAeolCP4LegalArrangementOther = JsonHelpers.GetValue<string>(entity, "CrcAeolCP4LegalArrangementOther");
            // Read for the LEGAL_FALSE branch only, where this answer decides whether
            // CrcAeolRelationshipToOther is required.
            string crcAeolAddAnotherPolicyHolder = JsonHelpers.GetValue<string>(entity, "CrcAeolAddAnotherPolicyHolder");
            string crcAeolRelationshipToOther = JsonHelpers.GetValue<string>(entity, "CrcAeolRelationshipToOther");
            // LEGAL_TRUE and LEGAL_FALSE are the only values any gate compares this against.
            // String == is ordinal and case-sensitive, so "legal_true" or a null value matches
            // neither branch.
            string ifLegal = JsonHelpers.GetValue<string>(entity, "IfLegal");
            #endregion

            #region Validation
            // Classification is required for every legal entity. The FINANCIAL and NON_FINANCIAL
            // gates below compare this same value, so an empty or unexpected classification adds a
            // failure here and then skips both sub-branches.
            if (ifLegal == "LEGAL_TRUE")
            {
                // Required-text pattern used throughout: a failure is added when the value is
                // null, empty, or rejected by IsTextLengthValid. Because || short-circuits, an
                // empty value never reaches the length check.
                if (string.IsNullOrEmpty(CRSAEOIStandardsEntity) || !ValidatorHelpers.IsTextLengthValid(CRSAEOIStandardsEntity))
                {
                    errors.Add(new ValidationFailure("CRSAEOIStandardsEntity", "Validation failed."));
                }
            }
            // At most one of this block and the next can run, since the classification cannot
            // equal both strings. The financial path ends with this single field.
            if (ifLegal == "LEGAL_TRUE" && CRSAEOIStandardsEntity == "FINANCIAL")
            {
                // No other check depends on this field's value, so its failure stands alone.
                if (string.IsNullOrEmpty(CrcAeolTaxCrsFinancial) || !ValidatorHelpers.IsTextLengthValid(CrcAeolTaxCrsFinancial))
                {
                    errors.Add(new ValidationFailure("CrcAeolTaxCrsFinancial", "Validation failed."));
                }
            }
            // Opens the non-financial path, whose entity type decides whether any controlling
            // person is checked.
            if (ifLegal == "LEGAL_TRUE" && CRSAEOIStandardsEntity == "NON_FINANCIAL")
            {
                // Any non-empty type within length passes this check, but only the two passive
                // values lead on. For example, a type of "Active" passes here and ends the legal
                // path with no further checks.
                if (string.IsNullOrEmpty(CrcAeolNonFinancialEntityType) || !ValidatorHelpers.IsTextLengthValid(CrcAeolNonFinancialEntityType))
                {
                    errors.Add(new ValidationFailure("CrcAeolNonFinancialEntityType", "Validation failed."));
                }
            }
            // First-person checks run only for "Passive" or "Passive_Investment", matched exactly.
            // Every later controlling-person gate repeats this whole condition rather than
            // nesting, so changing the rule means editing each block.
            if (ifLegal == "LEGAL_TRUE" && CRSAEOIStandardsEntity == "NON_FINANCIAL" && (CrcAeolNonFinancialEntityType == "Passive" || CrcAeolNonFinancialEntityType == "Passive_Investment"))
            {
                // First name is optional. The && lets a null or empty name pass, and only a
                // non-empty one is held to IsTextLengthValid, unlike the family name checked next.
                if (!string.IsNullOrEmpty(crcAeolCp1FirstName) && !ValidatorHelpers.IsTextLengthValid(crcAeolCp1FirstName))
                {
                    errors.Add(new ValidationFailure("CrcAeolCp1FirstName", "Validation failed."));
                }
            }
            if (ifLegal == "LEGAL_TRUE" && CRSAEOIStandardsEntity == "NON_FINANCIAL" && (CrcAeolNonFinancialEntityType == "Passive" || CrcAeolNonFinancialEntityType == "Passive_Investment"))
            {
                // Family name is required, using the required-text pattern.
                if (string.IsNullOrEmpty(crcAeolCp1FamilyName) || !ValidatorHelpers.IsTextLengthValid(crcAeolCp1FamilyName))
                {
                    errors.Add(new ValidationFailure("CrcAeolCp1FamilyName", "Validation failed."));
                }
            }
            // A DateTime cannot be null, so whatever GetValue returned goes straight to
            // IsValidDate.
            if (ifLegal == "LEGAL_TRUE" && CRSAEOIStandardsEntity == "NON_FINANCIAL" && (CrcAeolNonFinancialEntityType == "Passive" || CrcAeolNonFinancialEntityType == "Passive_Investment"))
            {
                if (!ValidatorHelpers.IsValidDate(crcAeolDateOfBirth))
                {
                    errors.Add(new ValidationFailure("CrcAeolDateOfBirth", "Validation failed."));
                }
            }
            if (ifLegal == "LEGAL_TRUE" && CRSAEOIStandardsEntity == "NON_FINANCIAL" && (CrcAeolNonFinancialEntityType == "Passive" || CrcAeolNonFinancialEntityType == "Passive_Investment"))
            {
                // Place of birth is required text for the first person.
                if (string.IsNullOrEmpty(crcAeolCp1PlaceOfBirth) || !ValidatorHelpers.IsTextLengthValid(crcAeolCp1PlaceOfBirth))
                {
                    errors.Add(new ValidationFailure("CrcAeolCp1PlaceOfBirth", "Validation failed."));
                }
            }
            if (ifLegal == "LEGAL_TRUE" && CRSAEOIStandardsEntity == "NON_FINANCIAL" && (CrcAeolNonFinancialEntityType == "Passive" || CrcAeolNonFinancialEntityType == "Passive_Investment"))
            {
                // Address, city, postal code and country are each required on their own, so a
                // blank address block yields four separate failures.
                if (string.IsNullOrEmpty(crcAeolCp1Address) || !ValidatorHelpers.IsTextLengthValid(crcAeolCp1Address))
                {
                    errors.Add(new ValidationFailure("CrcAeolCp1Address", "Validation failed."));
                }
            }
            if (ifLegal == "LEGAL_TRUE" && CRSAEOIStandardsEntity == "NON_FINANCIAL" && (CrcAeolNonFinancialEntityType == "Passive" || CrcAeolNonFinancialEntityType == "Passive_Investment"))
            {
                if (string.IsNullOrEmpty(crcAeolCp1CityTown) || !ValidatorHelpers.IsTextLengthValid(crcAeolCp1CityTown))
                {
                    errors.Add(new ValidationFailure("CrcAeolCp1CityTown", "Validation failed."));
                }
            }
            if (ifLegal == "LEGAL_TRUE" && CRSAEOIStandardsEntity == "NON_FINANCIAL" && (CrcAeolNonFinancialEntityType == "Passive" || CrcAeolNonFinancialEntityType == "Passive_Investment"))
            {
                if (string.IsNullOrEmpty(crcAeolCp1PostalCode) || !ValidatorHelpers.IsTextLengthValid(crcAeolCp1PostalCode))
                {
                    errors.Add(new ValidationFailure("CrcAeolCp1PostalCode", "Validation failed."));
                }
            }
            if (ifLegal == "LEGAL_TRUE" && CRSAEOIStandardsEntity == "NON_FINANCIAL" && (CrcAeolNonFinancialEntityType == "Passive" || CrcAeolNonFinancialEntityType == "Passive_Investment"))
            {
                // Country is checked only for presence and length; no list of countries is
                // compared here.
                if (string.IsNullOrEmpty(crcAeolCp1Country) || !ValidatorHelpers.IsTextLengthValid(crcAeolCp1Country))
                {
                    errors.Add(new ValidationFailure("CrcAeolCp1Country", "Validation failed."));
                }
            }
            // Legal person and both legal-arrangement fields are each required independently. A
            // passive entity must supply all three for the first person, and no field's value
            // exempts another.
            if (ifLegal == "LEGAL_TRUE" && CRSAEOIStandardsEntity == "NON_FINANCIAL" && (CrcAeolNonFinancialEntityType == "Passive" || CrcAeolNonFinancialEntityType == "Passive_Investment"))
            {
                if (string.IsNullOrEmpty(crcAeolLegalPerson) || !ValidatorHelpers.IsTextLengthValid(crcAeolLegalPerson))
                {
                    errors.Add(new ValidationFailure("CrcAeolLegalPerson", "Validation failed."));
                }
            }
            if (ifLegal == "LEGAL_TRUE" && CRSAEOIStandardsEntity == "NON_FINANCIAL" && (CrcAeolNonFinancialEntityType == "Passive" || CrcAeolNonFinancialEntityType == "Passive_Investment"))
            {
                if (string.IsNullOrEmpty(crcAeoLegalArrangementTrust) || !ValidatorHelpers.IsTextLengthValid(crcAeoLegalArrangementTrust))
                {
                    errors.Add(new ValidationFailure("CrcAeoLegalArrangementTrust", "Validation failed."));
                }
            }
            if (ifLegal == "LEGAL_TRUE" && CRSAEOIStandardsEntity == "NON_FINANCIAL" && (CrcAeolNonFinancialEntityType == "Passive" || CrcAeolNonFinancialEntityType == "Passive_Investment"))
            {
                if (string.IsNullOrEmpty(crcAeoLegalArrangementOther) || !ValidatorHelpers.IsTextLengthValid(crcAeoLegalArrangementOther))
                {
                    errors.Add(new ValidationFailure("CrcAeoLegalArrangementOther", "Validation failed."));
                }
            }
            // The add-another answer is itself required on the passive path, and any non-empty
            // value within length passes. Only exactly "YES" opens the second-person checks, so
            // "NO" or "Yes" skips them without a failure.
            if (ifLegal == "LEGAL_TRUE" && CRSAEOIStandardsEntity == "NON_FINANCIAL" && (CrcAeolNonFinancialEntityType == "Passive" || CrcAeolNonFinancialEntityType == "Passive_Investment"))
            {
                if (string.IsNullOrEmpty(crcAeolAddAnotherControllingPerson) || !ValidatorHelpers.IsTextLengthValid(crcAeolAddAnotherControllingPerson))
                {
                    errors.Add(new ValidationFailure("CrcAeolAddAnotherControllingPerson", "Validation failed."));
                }
            }
            // Second-person gate: the passive condition plus the add-another answer. Example: with
            // Passive and "YES", a missing family name and country here add two failures alongside
            // any first-person ones.
            if (ifLegal == "LEGAL_TRUE" && CRSAEOIStandardsEntity == "NON_FINANCIAL" && (CrcAeolNonFinancialEntityType == "Passive" || CrcAeolNonFinancialEntityType == "Passive_Investment") && crcAeolAddAnotherControllingPerson == "YES")
            {
                // As for the first person, this first name is optional and length-checked only
                // when present.
                if (!string.IsNullOrEmpty(crcAeolCp1FirstNameC2) && !ValidatorHelpers.IsTextLengthValid(crcAeolCp1FirstNameC2))
                {
                    errors.Add(new ValidationFailure("CrcAeolCp1FirstNameC2", "Validation failed."));
                }
            }
            if (ifLegal == "LEGAL_TRUE" && CRSAEOIStandardsEntity == "NON_FINANCIAL" && (CrcAeolNonFinancialEntityType == "Passive" || CrcAeolNonFinancialEntityType == "Passive_Investment") && crcAeolAddAnotherControllingPerson == "YES")
            {
                // Family name stays required for each added person even though the first name is
                // optional.
                if (string.IsNullOrEmpty(crcAeolCp1FamilyNameC2) || !ValidatorHelpers.IsTextLengthValid(crcAeolCp1FamilyNameC2))
                {
                    errors.Add(new ValidationFailure("CrcAeolCp1FamilyNameC2", "Validation failed."));
                }
            }
            // The second person's date of birth is again judged only by IsValidDate.
            if (ifLegal == "LEGAL_TRUE" && CRSAEOIStandardsEntity == "NON_FINANCIAL" && (CrcAeolNonFinancialEntityType == "Passive" || CrcAeolNonFinancialEntityType == "Passive_Investment") && crcAeolAddAnotherControllingPerson == "YES")
            {
                if (!ValidatorHelpers.IsValidDate(crcAeolDateOfBirthC2))
                {
                    errors.Add(new ValidationFailure("CrcAeolDateOfBirthC2", "Validation failed."));
                }
            }
            // The failure uses the same Cp2 key that the value was read from.
            if (ifLegal == "LEGAL_TRUE" && CRSAEOIStandardsEntity == "NON_FINANCIAL" && (CrcAeolNonFinancialEntityType == "Passive" || CrcAeolNonFinancialEntityType == "Passive_Investment") && crcAeolAddAnotherControllingPerson == "YES")
            {
                if (string.IsNullOrEmpty(crcAeolCp2PlaceOfBirth) || !ValidatorHelpers.IsTextLengthValid(crcAeolCp2PlaceOfBirth))
                {
                    errors.Add(new ValidationFailure("CrcAeolCp2PlaceOfBirth", "Validation failed."));
                }
            }
            if (ifLegal == "LEGAL_TRUE" && CRSAEOIStandardsEntity == "NON_FINANCIAL" && (CrcAeolNonFinancialEntityType == "Passive" || CrcAeolNonFinancialEntityType == "Passive_Investment") && crcAeolAddAnotherControllingPerson == "YES")
            {
                if (string.IsNullOrEmpty(crcAeolCp1AddressC2) || !ValidatorHelpers.IsTextLengthValid(crcAeolCp1AddressC2))
                {
                    errors.Add(new ValidationFailure("CrcAeolCp1AddressC2", "Validation failed."));
                }
            }
            if (ifLegal == "LEGAL_TRUE" && CRSAEOIStandardsEntity == "NON_FINANCIAL" && (CrcAeolNonFinancialEntityType == "Passive" || CrcAeolNonFinancialEntityType == "Passive_Investment") && crcAeolAddAnotherControllingPerson == "YES")
            {
                if (string.IsNullOrEmpty(crcAeolCp1CityTownC2) || !ValidatorHelpers.IsTextLengthValid(crcAeolCp1CityTownC2))
                {
                    errors.Add(new ValidationFailure("CrcAeolCp1CityTownC2", "Validation failed."));
                }
            }
            if (ifLegal == "LEGAL_TRUE" && CRSAEOIStandardsEntity == "NON_FINANCIAL" && (CrcAeolNonFinancialEntityType == "Passive" || CrcAeolNonFinancialEntityType == "Passive_Investment") && crcAeolAddAnotherControllingPerson == "YES")
            {
                if (string.IsNullOrEmpty(crcAeolCp1PostalCodeC2) || !ValidatorHelpers.IsTextLengthValid(crcAeolCp1PostalCodeC2))
                {
                    errors.Add(new ValidationFailure("CrcAeolCp1PostalCodeC2", "Validation failed."));
                }
            }
            // The repeated answer comparison makes this gate identical to that of the other
            // second-person checks.
            if (ifLegal == "LEGAL_TRUE" && CRSAEOIStandardsEntity == "NON_FINANCIAL" && (CrcAeolNonFinancialEntityType == "Passive" || CrcAeolNonFinancialEntityType == "Passive_Investment") && crcAeolAddAnotherControllingPerson == "YES" && crcAeolAddAnotherControllingPerson == "YES")
            {
                if (string.IsNullOrEmpty(crcAeolCp1CountryC2) || !ValidatorHelpers.IsTextLengthValid(crcAeolCp1CountryC2))
                {
                    errors.Add(new ValidationFailure("CrcAeolCp1CountryC2", "Validation failed."));
                }
            }
            // The second person's three legal fields mirror the first person's required checks.
            if (ifLegal == "LEGAL_TRUE" && CRSAEOIStandardsEntity == "NON_FINANCIAL" && (CrcAeolNonFinancialEntityType == "Passive" || CrcAeolNonFinancialEntityType == "Passive_Investment") && crcAeolAddAnotherControllingPerson == "YES")
            {
                if (string.IsNullOrEmpty(crcAeolLegalPersonC2) || !ValidatorHelpers.IsTextLengthValid(crcAeolLegalPersonC2))
                {
                    errors.Add(new ValidationFailure("CrcAeolLegalPersonC2", "Validation failed."));
                }
            }
            if (ifLegal == "LEGAL_TRUE" && CRSAEOIStandardsEntity == "NON_FINANCIAL" && (CrcAeolNonFinancialEntityType == "Passive" || CrcAeolNonFinancialEntityType == "Passive_Investment") && crcAeolAddAnotherControllingPerson == "YES")
            {
                if (string.IsNullOrEmpty(crcAeoLegalArrangementTrustC2) || !ValidatorHelpers.IsTextLengthValid(crcAeoLegalArrangementTrustC2))
                {
                    errors.Add(new ValidationFailure("CrcAeoLegalArrangementTrustC2", "Validation failed."));
                }
            }
            if (ifLegal == "LEGAL_TRUE" && CRSAEOIStandardsEntity == "NON_FINANCIAL" && (CrcAeolNonFinancialEntityType == "Passive" || CrcAeolNonFinancialEntityType == "Passive_Investment") && crcAeolAddAnotherControllingPerson == "YES")
            {
                if (string.IsNullOrEmpty(crcAeoLegalArrangementOtherC2) || !ValidatorHelpers.IsTextLengthValid(crcAeoLegalArrangementOtherC2))
                {
                    errors.Add(new ValidationFailure("CrcAeoLegalArrangementOtherC2", "Validation failed."));
                }
            }
            // The third-person answer is required whenever the second-person block runs, so it is
            // checked even when the user stops after two persons.
            if (ifLegal == "LEGAL_TRUE" && CRSAEOIStandardsEntity == "NON_FINANCIAL" && (CrcAeolNonFinancialEntityType == "Passive" || CrcAeolNonFinancialEntityType == "Passive_Investment") && crcAeolAddAnotherControllingPerson == "YES")
            {
                if (string.IsNullOrEmpty(crcAeolAddThirdControllingPerson) || !ValidatorHelpers.IsTextLengthValid(crcAeolAddThirdControllingPerson))
                {
                    errors.Add(new ValidationFailure("CrcAeolAddThirdControllingPerson", "Validation failed."));
                }
            }
            // Third-person gate: both the second- and third-person answers must be "YES". A
            // third-person "YES" with a second-person "NO" leaves these fields unchecked.
            if (ifLegal == "LEGAL_TRUE" && CRSAEOIStandardsEntity == "NON_FINANCIAL" && (CrcAeolNonFinancialEntityType == "Passive" || CrcAeolNonFinancialEntityType == "Passive_Investment") && crcAeolAddAnotherControllingPerson == "YES" && crcAeolAddThirdControllingPerson == "YES")
            {
                // Optional first name, length-checked only when present.
                if (!string.IsNullOrEmpty(crcAeolCP3FirstName) && !ValidatorHelpers.IsTextLengthValid(crcAeolCP3FirstName))
                {
                    errors.Add(new ValidationFailure("CrcAeolCP3FirstName", "Validation failed."));
                }
            }
            if (ifLegal == "LEGAL_TRUE" && CRSAEOIStandardsEntity == "NON_FINANCIAL" && (CrcAeolNonFinancialEntityType == "Passive" || CrcAeolNonFinancialEntityType == "Passive_Investment") && crcAeolAddAnotherControllingPerson == "YES" && crcAeolAddThirdControllingPerson == "YES")
            {
                if (string.IsNullOrEmpty(crcAeolCP3FamilyName) || !ValidatorHelpers.IsTextLengthValid(crcAeolCP3FamilyName))
                {
                    errors.Add(new ValidationFailure("CrcAeolCP3FamilyName", "Validation failed."));
                }
            }
            if (ifLegal == "LEGAL_TRUE" && CRSAEOIStandardsEntity == "NON_FINANCIAL" && (CrcAeolNonFinancialEntityType == "Passive" || CrcAeolNonFinancialEntityType == "Passive_Investment") && crcAeolAddAnotherControllingPerson == "YES" && crcAeolAddThirdControllingPerson == "YES")
            {
                // Third person's date of birth, judged by IsValidDate alone.
                if (!ValidatorHelpers.IsValidDate(crcAeolCP3DateOfBirth))
                {
                    errors.Add(new ValidationFailure("CrcAeolCP3DateOfBirth", "Validation failed."));
                }
            }
            if (ifLegal == "LEGAL_TRUE" && CRSAEOIStandardsEntity == "NON_FINANCIAL" && (CrcAeolNonFinancialEntityType == "Passive" || CrcAeolNonFinancialEntityType == "Passive_Investment") && crcAeolAddAnotherControllingPerson == "YES" && crcAeolAddThirdControllingPerson == "YES")
            {
                if (string.IsNullOrEmpty(crcAeolCP3PlaceOfBirth) || !ValidatorHelpers.IsTextLengthValid(crcAeolCP3PlaceOfBirth))
                {
                    errors.Add(new ValidationFailure("CrcAeolCP3PlaceOfBirth", "Validation failed."));
                }
            }
            if (ifLegal == "LEGAL_TRUE" && CRSAEOIStandardsEntity == "NON_FINANCIAL" && (CrcAeolNonFinancialEntityType == "Passive" || CrcAeolNonFinancialEntityType == "Passive_Investment") && crcAeolAddAnotherControllingPerson == "YES" && crcAeolAddThirdControllingPerson == "YES")
            {
                if (string.IsNullOrEmpty(crcAeolCP3Address) || !ValidatorHelpers.IsTextLengthValid(crcAeolCP3Address))
                {
                    errors.Add(new ValidationFailure("CrcAeolCP3Address", "Validation failed."));
                }
            }
            if (ifLegal == "LEGAL_TRUE" && CRSAEOIStandardsEntity == "NON_FINANCIAL" && (CrcAeolNonFinancialEntityType == "Passive" || CrcAeolNonFinancialEntityType == "Passive_Investment") && crcAeolAddAnotherControllingPerson == "YES" && crcAeolAddThirdControllingPerson == "YES")
            {
                if (string.IsNullOrEmpty(crcAeolCP3CityTown) || !ValidatorHelpers.IsTextLengthValid(crcAeolCP3CityTown))
                {
                    errors.Add(new ValidationFailure("CrcAeolCP3CityTown", "Validation failed."));
                }
            }
            if (ifLegal == "LEGAL_TRUE" && CRSAEOIStandardsEntity == "NON_FINANCIAL" && (CrcAeolNonFinancialEntityType == "Passive" || CrcAeolNonFinancialEntityType == "Passive_Investment") && crcAeolAddAnotherControllingPerson == "YES" && crcAeolAddThirdControllingPerson == "YES")
            {
                if (string.IsNullOrEmpty(crcAeolCP3PostalCode) || !ValidatorHelpers.IsTextLengthValid(crcAeolCP3PostalCode))
                {
                    errors.Add(new ValidationFailure("CrcAeolCP3PostalCode", "Validation failed."));
                }
            }
            // The repeated comparisons leave this gate equal to that of the other third-person
            // checks.
            if (ifLegal == "LEGAL_TRUE" && CRSAEOIStandardsEntity == "NON_FINANCIAL" && (CrcAeolNonFinancialEntityType == "Passive" || CrcAeolNonFinancialEntityType == "Passive_Investment") && crcAeolAddAnotherControllingPerson == "YES" && crcAeolAddAnotherControllingPerson == "YES" && crcAeolAddThirdControllingPerson == "YES" && crcAeolAddThirdControllingPerson == "YES")
            {
                if (string.IsNullOrEmpty(crcAeolCP3Country) || !ValidatorHelpers.IsTextLengthValid(crcAeolCP3Country))
                {
                    errors.Add(new ValidationFailure("CrcAeolCP3Country", "Validation failed."));
                }
            }
            // The third person's legal fields are required like those of the first two persons.
            if (ifLegal == "LEGAL_TRUE" && CRSAEOIStandardsEntity == "NON_FINANCIAL" && (CrcAeolNonFinancialEntityType == "Passive" || CrcAeolNonFinancialEntityType == "Passive_Investment") && crcAeolAddAnotherControllingPerson == "YES" && crcAeolAddThirdControllingPerson == "YES")
            {
                if (string.IsNullOrEmpty(crcAeolCP3LegalPerson) || !ValidatorHelpers.IsTextLengthValid(crcAeolCP3LegalPerson))
                {
                    errors.Add(new ValidationFailure("CrcAeolCP3LegalPerson", "Validation failed."));
                }
            }
            if (ifLegal == "LEGAL_TRUE" && CRSAEOIStandardsEntity == "NON_FINANCIAL" && (CrcAeolNonFinancialEntityType == "Passive" || CrcAeolNonFinancialEntityType == "Passive_Investment") && crcAeolAddAnotherControllingPerson == "YES" && crcAeolAddThirdControllingPerson == "YES")
            {
                if (string.IsNullOrEmpty(crcAeolCP3LegalArrangementTrust) || !ValidatorHelpers.IsTextLengthValid(crcAeolCP3LegalArrangementTrust))
                {
                    errors.Add(new ValidationFailure("CrcAeolCP3LegalArrangementTrust", "Validation failed."));
                }
            }
            if (ifLegal == "LEGAL_TRUE" && CRSAEOIStandardsEntity == "NON_FINANCIAL" && (CrcAeolNonFinancialEntityType == "Passive" || CrcAeolNonFinancialEntityType == "Passive_Investment") && crcAeolAddAnotherControllingPerson == "YES" && crcAeolAddThirdControllingPerson == "YES")
            {
                if (string.IsNullOrEmpty(crcAeolCP3LegalArrangementOther) || !ValidatorHelpers.IsTextLengthValid(crcAeolCP3LegalArrangementOther))
                {
                    errors.Add(new ValidationFailure("CrcAeolCP3LegalArrangementOther", "Validation failed."));
                }
            }
            // The fourth-person answer is required only when the third-person block runs.
            if (ifLegal == "LEGAL_TRUE" && CRSAEOIStandardsEntity == "NON_FINANCIAL" && (CrcAeolNonFinancialEntityType == "Passive" || CrcAeolNonFinancialEntityType == "Passive_Investment") && crcAeolAddAnotherControllingPerson == "YES" && crcAeolAddThirdControllingPerson == "YES")
            {
                if (string.IsNullOrEmpty(crcAeolAddFourthControllingPerson) || !ValidatorHelpers.IsTextLengthValid(crcAeolAddFourthControllingPerson))
                {
                    errors.Add(new ValidationFailure("CrcAeolAddFourthControllingPerson", "Validation failed."));
                }
            }
            // Fourth-person gate: all three answers must be exactly "YES". No further answer is
            // read, so this is the last controlling-person block.
            if (ifLegal == "LEGAL_TRUE" && CRSAEOIStandardsEntity == "NON_FINANCIAL" && (CrcAeolNonFinancialEntityType == "Passive" || CrcAeolNonFinancialEntityType == "Passive_Investment") && (crcAeolAddAnotherControllingPerson == "YES" && crcAeolAddThirdControllingPerson == "YES") && crcAeolAddFourthControllingPerson == "YES")
            {
                // Optional first name, as for the earlier persons.
                if (!string.IsNullOrEmpty(crcAeolCP4FirstName) && !ValidatorHelpers.IsTextLengthValid(crcAeolCP4FirstName))
                {
                    errors.Add(new ValidationFailure("CrcAeolCP4FirstName", "Validation failed."));
                }
            }
            if (ifLegal == "LEGAL_TRUE" && CRSAEOIStandardsEntity == "NON_FINANCIAL" && (CrcAeolNonFinancialEntityType == "Passive" || CrcAeolNonFinancialEntityType == "Passive_Investment") && (crcAeolAddAnotherControllingPerson == "YES" && crcAeolAddThirdControllingPerson == "YES") && crcAeolAddFourthControllingPerson == "YES")
            {
                if (string.IsNullOrEmpty(crcAeolCP4FamilyName) || !ValidatorHelpers.IsTextLengthValid(crcAeolCP4FamilyName))
                {
                    errors.Add(new ValidationFailure("CrcAeolCP4FamilyName", "Validation failed."));
                }
            }
            // Fourth person's date of birth, checked by IsValidDate.
            if (ifLegal == "LEGAL_TRUE" && CRSAEOIStandardsEntity == "NON_FINANCIAL" && (CrcAeolNonFinancialEntityType == "Passive" || CrcAeolNonFinancialEntityType == "Passive_Investment") && (crcAeolAddAnotherControllingPerson == "YES" && crcAeolAddThirdControllingPerson == "YES") && crcAeolAddFourthControllingPerson == "YES")
            {
                if (!ValidatorHelpers.IsValidDate(crcAeolCP4DateOfBirth))
                {
                    errors.Add(new ValidationFailure("CrcAeolCP4DateOfBirth", "Validation failed."));
                }
            }
            if (ifLegal == "LEGAL_TRUE" && CRSAEOIStandardsEntity == "NON_FINANCIAL" && (CrcAeolNonFinancialEntityType == "Passive" || CrcAeolNonFinancialEntityType == "Passive_Investment") && (crcAeolAddAnotherControllingPerson == "YES" && crcAeolAddThirdControllingPerson == "YES") && crcAeolAddFourthControllingPerson == "YES")
            {
                if (string.IsNullOrEmpty(crcAeolCP4PlaceOfBirth) || !ValidatorHelpers.IsTextLengthValid(crcAeolCP4PlaceOfBirth))
                {
                    errors.Add(new ValidationFailure("CrcAeolCP4PlaceOfBirth", "Validation failed."));
                }
            }
            if (ifLegal == "LEGAL_TRUE" && CRSAEOIStandardsEntity == "NON_FINANCIAL" && (CrcAeolNonFinancialEntityType == "Passive" || CrcAeolNonFinancialEntityType == "Passive_Investment") && (crcAeolAddAnotherControllingPerson == "YES" && crcAeolAddThirdControllingPerson == "YES") && crcAeolAddFourthControllingPerson == "YES")
            {
                if (string.IsNullOrEmpty(crcAeolCP4Address) || !ValidatorHelpers.IsTextLengthValid(crcAeolCP4Address))
                {
                    errors.Add(new ValidationFailure("CrcAeolCP4Address", "Validation failed."));
                }
            }
            if (ifLegal == "LEGAL_TRUE" && CRSAEOIStandardsEntity == "NON_FINANCIAL" && (CrcAeolNonFinancialEntityType == "Passive" || CrcAeolNonFinancialEntityType == "Passive_Investment") && (crcAeolAddAnotherControllingPerson == "YES" && crcAeolAddThirdControllingPerson == "YES") && crcAeolAddFourthControllingPerson == "YES")
            {
                if (string.IsNullOrEmpty(crcAeolCP4CityTown) || !ValidatorHelpers.IsTextLengthValid(crcAeolCP4CityTown))
                {
                    errors.Add(new ValidationFailure("CrcAeolCP4CityTown", "Validation failed."));
                }
            }
            if (ifLegal == "LEGAL_TRUE" && CRSAEOIStandardsEntity == "NON_FINANCIAL" && (CrcAeolNonFinancialEntityType == "Passive" || CrcAeolNonFinancialEntityType == "Passive_Investment") && (crcAeolAddAnotherControllingPerson == "YES" && crcAeolAddThirdControllingPerson == "YES") && crcAeolAddFourthControllingPerson == "YES")
            {
                if (string.IsNullOrEmpty(crcAeolCP4PostalCode) || !ValidatorHelpers.IsTextLengthValid(crcAeolCP4PostalCode))
                {
                    errors.Add(new ValidationFailure("CrcAeolCP4PostalCode", "Validation failed."));
                }
            }
            // Despite the longer expression, this gate passes exactly when the other fourth-person
            // gates do.
            if (ifLegal == "LEGAL_TRUE" && CRSAEOIStandardsEntity == "NON_FINANCIAL" && (CrcAeolNonFinancialEntityType == "Passive" || CrcAeolNonFinancialEntityType == "Passive_Investment") && (crcAeolAddAnotherControllingPerson == "YES" && crcAeolAddAnotherControllingPerson == "YES" && crcAeolAddThirdControllingPerson == "YES" && crcAeolAddThirdControllingPerson == "YES" && crcAeolAddFourthControllingPerson == "YES") && crcAeolAddFourthControllingPerson == "YES")
            {
                if (string.IsNullOrEmpty(crcAeolCP4Country) || !ValidatorHelpers.IsTextLengthValid(crcAeolCP4Country))
                {
                    errors.Add(new ValidationFailure("CrcAeolCP4Country", "Validation failed."));
                }
            }
            // The fourth person's legal fields keep the same three required checks.
            if (ifLegal == "LEGAL_TRUE" && CRSAEOIStandardsEntity == "NON_FINANCIAL" && (CrcAeolNonFinancialEntityType == "Passive" || CrcAeolNonFinancialEntityType == "Passive_Investment") && (crcAeolAddAnotherControllingPerson == "YES" && crcAeolAddThirdControllingPerson == "YES") && crcAeolAddFourthControllingPerson == "YES")
            {
                if (string.IsNullOrEmpty(crcAeolCP4LegalPerson) || !ValidatorHelpers.IsTextLengthValid(crcAeolCP4LegalPerson))
                {
                    errors.Add(new ValidationFailure("CrcAeolCP4LegalPerson", "Validation failed."));
                }
            }
            if (ifLegal == "LEGAL_TRUE" && CRSAEOIStandardsEntity == "NON_FINANCIAL" && (CrcAeolNonFinancialEntityType == "Passive" || CrcAeolNonFinancialEntityType == "Passive_Investment") && (crcAeolAddAnotherControllingPerson == "YES" && crcAeolAddThirdControllingPerson == "YES") && crcAeolAddFourthControllingPerson == "YES")
            {
                if (string.IsNullOrEmpty(crcAeolCP4LegalArrangementTrust) || !ValidatorHelpers.IsTextLengthValid(crcAeolCP4LegalArrangementTrust))
                {
                    errors.Add(new ValidationFailure("CrcAeolCP4LegalArrangementTrust", "Validation failed."));
                }
            }
            if (ifLegal == "LEGAL_TRUE" && CRSAEOIStandardsEntity == "NON_FINANCIAL" && (CrcAeolNonFinancialEntityType == "Passive" || CrcAeolNonFinancialEntityType == "Passive_Investment") && (crcAeolAddAnotherControllingPerson == "YES" && crcAeolAddThirdControllingPerson == "YES") && crcAeolAddFourthControllingPerson == "YES")
            {
                if (string.IsNullOrEmpty(crcAeolCP4LegalArrangementOther) || !ValidatorHelpers.IsTextLengthValid(crcAeolCP4LegalArrangementOther))
                {
                    errors.Add(new ValidationFailure("CrcAeolCP4LegalArrangementOther", "Validation failed."));
                }
            }
            // Non-legal path: LEGAL_FALSE skips every check above and requires only the
            // add-another-policy-holder answer.
            if (ifLegal == "LEGAL_FALSE")
            {
                // An empty answer fails here and also keeps the relationship check below from
                // running, since that check needs exactly "YES".
                if (string.IsNullOrEmpty(crcAeolAddAnotherPolicyHolder) || !ValidatorHelpers.IsTextLengthValid(crcAeolAddAnotherPolicyHolder))
                {
                    errors.Add(new ValidationFailure("CrcAeolAddAnotherPolicyHolder", "Validation failed."));
                }
            }
            // Relationship is required only when the answer is exactly "YES". For example,
            // LEGAL_FALSE with "NO" gets no failure from this block.
            if (ifLegal == "LEGAL_FALSE" && crcAeolAddAnotherPolicyHolder == "YES")
            {
                // The relationship text is judged only for presence and length; its content is not
                // compared to any list.
                if (string.IsNullOrEmpty(crcAeolRelationshipToOther) || !ValidatorHelpers.IsTextLengthValid(crcAeolRelationshipToOther))
                {
                    errors.Add(new ValidationFailure("CrcAeolRelationshipToOther", "Validation failed."));
                }
            }
            #endregion
            // FluentValidation treats a result with an empty list as valid, so callers see success
            // whenever no gate fired or every gated field passed. Each failure carries only the
            // field name and the fixed text "Validation failed.", so the name is the only sign of
            // which rule failed.
            return new ValidationResult(errors);
        }
    }
}
