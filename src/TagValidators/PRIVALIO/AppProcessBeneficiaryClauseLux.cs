/*
 * Checks the beneficiary-clause answers held on an entity and returns every rule breach as one
 * FluentValidation result. The single method first reads all fields through JsonHelpers.GetValue,
 * then runs a flat series of independent if blocks, and each block can add one ValidationFailure
 * keyed by the field name. Most blocks depend on the BCProfessionalOrigin flag. The blocks for the
 * second, third and fourth beneficiaries also need each earlier "add another" answer to equal
 * "YES", so the beneficiaries open as a chain of up to four. A separate pair of checks depends
 * only on BCSubscriptionGuarantees, and no state is kept between calls.
 */
using System;
using System.Collections.Generic;
using FluentValidation.Results;
using Dalsalix.Ecap.Entity;
using TagValidators.MigratedFromWorkflow;
using Dalsalix.Ecap.TagValidator;


namespace TagValidators.TagBasedValidators.PRIVALIO
{
    /// <summary>
    /// Validator for one tag. All of its work happens in IsSatisfiedby and the class declares no
    /// fields, so within this class nothing carries over from one entity to the next.
    /// </summary>
    public class AppProcessBeneficiaryClauseLux : ITagSpecificValidator
    {
        /// <summary>
        /// Overrides the base validator's entry point. The checks never stop early: each block runs
        /// in source order and adds at most one failure, so the result lists every failing field at
        /// once, in the order the blocks appear. When BCProfessionalOrigin and
        /// BCSubscriptionGuarantees are both false, no block can fire and the result holds no
        /// errors.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            // Collects the failures from all blocks and is passed to ValidationResult at the end.
            // That result's IsValid is true only when this list stays empty.
            var errors = new List<ValidationFailure>();
            // Every value is read here before any condition is tested, including fields whose
            // blocks are later skipped. Adding a field therefore means reading it here and also
            // adding its own guarded block below. BCProfessionalOrigin is read as a bool and
            // switches all beneficiary checks on or off.
            var BCProfessionalOrigin = JsonHelpers.GetValue<bool>(entity, "BCProfessionalOrigin");
            var BCFirstBeneficiarySalutation = JsonHelpers.GetValue<string>(entity, "BCFirstBeneficiarySalutation");
            var BCFirstBeneficiaryRank = JsonHelpers.GetValue<string>(entity, "BCFirstBeneficiaryRank");
            // The percentage is read as a string. Below it is only checked for presence and
            // length; this method never parses it or compares it with the other beneficiaries'
            // percentages.
            var BCFirstBeneficiaryPercentage = JsonHelpers.GetValue<string>(entity, "BCFirstBeneficiaryPercentage");
            var BCFirstBeneficiaryNameOrCorporateName = JsonHelpers.GetValue<string>(entity, "BCFirstBeneficiaryNameOrCorporateName");
            var BCFirstBeneficiaryFirstName = JsonHelpers.GetValue<string>(entity, "BCFirstBeneficiaryFirstName");
            var BCFirstBeneficiaryStreetNameAndNumber = JsonHelpers.GetValue<string>(entity, "BCFirstBeneficiaryStreetNameAndNumber");
            var BCFirstBeneficiaryPostcodeAndTownOrCity = JsonHelpers.GetValue<string>(entity, "BCFirstBeneficiaryPostcodeAndTownOrCity");
            // Compared later with the exact string "Other" to decide whether BCOtherCountry must
            // be filled. C# string equality is ordinal and case-sensitive, so only that exact
            // spelling counts.
            var BCCountry = JsonHelpers.GetValue<string>(entity, "BCCountry");
            var BCOtherCountry = JsonHelpers.GetValue<string>(entity, "BCOtherCountry");
            // The birth or incorporation date is read as a DateTime, not a string. Its check below
            // therefore calls ValidatorHelpers.IsValidDate instead of the empty and length tests
            // used for text fields.
            var BCFirstBeneficiaryBirthOrIncorporationDate = JsonHelpers.GetValue<DateTime>(entity, "BCFirstBeneficiaryBirthOrIncorporationDate");
            var BCFirstBeneficiaryBirthPlace = JsonHelpers.GetValue<string>(entity, "BCFirstBeneficiaryBirthPlace");
            var BCRelation = JsonHelpers.GetValue<string>(entity, "BCRelation");
            var BCFirstBeneficiaryRelationToPolicyholder = JsonHelpers.GetValue<string>(entity, "BCFirstBeneficiaryRelationToPolicyholder");
            var BCFirstBeneficiarySubsidiaryBeneficiary = JsonHelpers.GetValue<string>(entity, "BCFirstBeneficiarySubsidiaryBeneficiary");
            // Opens the second beneficiary: only the exact value "YES" turns on the 2nd-suffix
            // checks. A null value here is simply unequal to "YES" and does not throw, so those
            // later blocks are skipped.
            var BCAddAnotherBeneficiary = JsonHelpers.GetValue<string>(entity, "BCAddAnotherBeneficiary");
            // The 2nd, 3rd and 4th keys keep the BCFirstBeneficiary prefix, so only the suffix
            // shows which beneficiary a key belongs to. Each key string must match its variable's
            // suffix, or a check reads the wrong beneficiary's value.
            var BCFirstBeneficiarySalutation2nd = JsonHelpers.GetValue<string>(entity, "BCFirstBeneficiarySalutation2nd");
            var BCFirstBeneficiaryRank2nd = JsonHelpers.GetValue<string>(entity, "BCFirstBeneficiaryRank2nd");
            var BCFirstBeneficiaryPercentage2nd = JsonHelpers.GetValue<string>(entity, "BCFirstBeneficiaryPercentage2nd");
            var BCFirstBeneficiaryNameOrCorporateName2nd = JsonHelpers.GetValue<string>(entity, "BCFirstBeneficiaryNameOrCorporateName2nd");
            var BCFirstBeneficiaryFirstName2nd = JsonHelpers.GetValue<string>(entity, "BCFirstBeneficiaryFirstName2nd");
            var BCFirstBeneficiaryStreetNameAndNumber2nd = JsonHelpers.GetValue<string>(entity, "BCFirstBeneficiaryStreetNameAndNumber2nd");
            var BCFirstBeneficiaryPostcodeAndTownOrCity2nd = JsonHelpers.GetValue<string>(entity, "BCFirstBeneficiaryPostcodeAndTownOrCity2nd");
            var BCCountry2nd = JsonHelpers.GetValue<string>(entity, "BCCountry2nd");
            var BCOtherCountry2nd = JsonHelpers.GetValue<string>(entity, "BCOtherCountry2nd");
            var BCFirstBeneficiaryBirthOrIncorporationDate2nd = JsonHelpers.GetValue<DateTime>(entity, "BCFirstBeneficiaryBirthOrIncorporationDate2nd");
            var BCFirstBeneficiaryBirthPlace2nd = JsonHelpers.GetValue<string>(entity, "BCFirstBeneficiaryBirthPlace2nd");
            var BCRelation2nd = JsonHelpers.GetValue<string>(entity, "BCRelation2nd");
            var BCFirstBeneficiaryRelationToPolicyholder2nd = JsonHelpers.GetValue<string>(entity, "BCFirstBeneficiaryRelationToPolicyholder2nd");
            var BCFirstBeneficiarySubsidiaryBeneficiary2nd = JsonHelpers.GetValue<string>(entity, "BCFirstBeneficiarySubsidiaryBeneficiary2nd");
            var BCAddAnotherBeneficiary2nd = JsonHelpers.GetValue<string>(entity, "BCAddAnotherBeneficiary2nd");
            var BCFirstBeneficiarySalutation3rd = JsonHelpers.GetValue<string>(entity, "BCFirstBeneficiarySalutation3rd");
            var BCFirstBeneficiaryRank3rd = JsonHelpers.GetValue<string>(entity, "BCFirstBeneficiaryRank3rd");
            var BCFirstBeneficiaryPercentage3rd = JsonHelpers.GetValue<string>(entity, "BCFirstBeneficiaryPercentage3rd");
            var BCFirstBeneficiaryNameOrCorporateName3rd = JsonHelpers.GetValue<string>(entity, "BCFirstBeneficiaryNameOrCorporateName3rd");
            var BCFirstBeneficiaryFirstName3rd = JsonHelpers.GetValue<string>(entity, "BCFirstBeneficiaryFirstName3rd");
            var BCFirstBeneficiaryStreetNameAndNumber3rd = JsonHelpers.GetValue<string>(entity, "BCFirstBeneficiaryStreetNameAndNumber3rd");
            var BCFirstBeneficiaryPostcodeAndTownOrCity3rd = JsonHelpers.GetValue<string>(entity, "BCFirstBeneficiaryPostcodeAndTownOrCity3rd");
            var BCCountry3rd = JsonHelpers.GetValue<string>(entity, "BCCountry3rd");
            var BCOtherCountry3rd = JsonHelpers.GetValue<string>(entity, "BCOtherCountry3rd");
            var BCFirstBeneficiaryBirthOrIncorporationDate3rd = JsonHelpers.GetValue<DateTime>(entity, "BCFirstBeneficiaryBirthOrIncorporationDate3rd");
            var BCFirstBeneficiaryBirthPlace3rd = JsonHelpers.GetValue<string>(entity, "BCFirstBeneficiaryBirthPlace3rd");
            var BCRelation3rd = JsonHelpers.GetValue<string>(entity, "BCRelation3rd");
            var BCFirstBeneficiaryRelationToPolicyholder3rd = JsonHelpers.GetValue<string>(entity, "BCFirstBeneficiaryRelationToPolicyholder3rd");
            var BCFirstBeneficiarySubsidiaryBeneficiary3rd = JsonHelpers.GetValue<string>(entity, "BCFirstBeneficiarySubsidiaryBeneficiary3rd");
            var BCAddAnotherBeneficiary3rd = JsonHelpers.GetValue<string>(entity, "BCAddAnotherBeneficiary3rd");
            // The 4th-suffix group has no add-another field, so the chain ends at four
            // beneficiaries and no fifth set is read or checked.
            var BCFirstBeneficiarySalutation4th = JsonHelpers.GetValue<string>(entity, "BCFirstBeneficiarySalutation4th");
            var BCFirstBeneficiaryRank4th = JsonHelpers.GetValue<string>(entity, "BCFirstBeneficiaryRank4th");
            var BCFirstBeneficiaryPercentage4th = JsonHelpers.GetValue<string>(entity, "BCFirstBeneficiaryPercentage4th");
            var BCFirstBeneficiaryNameOrCorporateName4th = JsonHelpers.GetValue<string>(entity, "BCFirstBeneficiaryNameOrCorporateName4th");
            var BCFirstBeneficiaryFirstName4th = JsonHelpers.GetValue<string>(entity, "BCFirstBeneficiaryFirstName4th");
            var BCFirstBeneficiaryStreetNameAndNumber4th = JsonHelpers.GetValue<string>(entity, "BCFirstBeneficiaryStreetNameAndNumber4th");
            var BCFirstBeneficiaryPostcodeAndTownOrCity4th = JsonHelpers.GetValue<string>(entity, "BCFirstBeneficiaryPostcodeAndTownOrCity4th");
            var BCCountry4th = JsonHelpers.GetValue<string>(entity, "BCCountry4th");
            var BCOtherCountry4th = JsonHelpers.GetValue<string>(entity, "BCOtherCountry4th");
            var BCFirstBeneficiaryBirthOrIncorporationDate4th = JsonHelpers.GetValue<DateTime>(entity, "BCFirstBeneficiaryBirthOrIncorporationDate4th");
            var BCFirstBeneficiaryBirthPlace4th = JsonHelpers.GetValue<string>(entity, "BCFirstBeneficiaryBirthPlace4th");
            var BCRelation4th = JsonHelpers.GetValue<string>(entity, "BCRelation4th");
            var BCFirstBeneficiaryRelationToPolicyholder4th = JsonHelpers.GetValue<string>(entity, "BCFirstBeneficiaryRelationToPolicyholder4th");
            var BCFirstBeneficiarySubsidiaryBeneficiary4th = JsonHelpers.GetValue<string>(entity, "BCFirstBeneficiarySubsidiaryBeneficiary4th");
            // Read separately from the beneficiary fields. The two checks it controls at the end
            // of the method ignore BCProfessionalOrigin.
            var BCSubscriptionGuarantees = JsonHelpers.GetValue<bool>(entity, "BCSubscriptionGuarantees");
            var BCLoadNameAndAddress = JsonHelpers.GetValue<string>(entity, "BCLoadNameAndAddress");
            var BCPurposeOfTheLoan = JsonHelpers.GetValue<string>(entity, "BCPurposeOfTheLoan");

            // Each field has its own guarded block even where the guard repeats. A field's
            // condition can therefore be changed or removed without touching its neighbours, since
            // the blocks share nothing but the errors list.
            if (BCProfessionalOrigin)
            {
                // This is the required-text pattern used by most fields: the field fails when it
                // is null or empty, or when ValidatorHelpers.IsTextLengthValid rejects it. Because
                // || short-circuits, IsTextLengthValid only ever receives a non-empty string.
                // Every failure has the same message, "Validation failed.", so callers can tell
                // failures apart only by the property name given as the first argument.
                if (string.IsNullOrEmpty(BCFirstBeneficiarySalutation) || !ValidatorHelpers.IsTextLengthValid(BCFirstBeneficiarySalutation)) errors.Add(new ValidationFailure("BCFirstBeneficiarySalutation", "Validation failed."));
            }

            if (BCProfessionalOrigin)
            {
                if (string.IsNullOrEmpty(BCFirstBeneficiaryRank) || !ValidatorHelpers.IsTextLengthValid(BCFirstBeneficiaryRank)) errors.Add(new ValidationFailure("BCFirstBeneficiaryRank", "Validation failed."));
            }

            if (BCProfessionalOrigin)
            {
                if (string.IsNullOrEmpty(BCFirstBeneficiaryPercentage) || !ValidatorHelpers.IsTextLengthValid(BCFirstBeneficiaryPercentage)) errors.Add(new ValidationFailure("BCFirstBeneficiaryPercentage", "Validation failed."));
            }

            if (BCProfessionalOrigin)
            {
                if (string.IsNullOrEmpty(BCFirstBeneficiaryNameOrCorporateName) || !ValidatorHelpers.IsTextLengthValid(BCFirstBeneficiaryNameOrCorporateName)) errors.Add(new ValidationFailure("BCFirstBeneficiaryNameOrCorporateName", "Validation failed."));
            }

            if (BCProfessionalOrigin)
            {
                // The first name is optional, unlike the other text fields, because the test is
                // inverted to !IsNullOrEmpty && !IsTextLengthValid. An empty or null first name
                // adds nothing, while an empty BCFirstBeneficiaryNameOrCorporateName adds a
                // failure. Only a non-empty first name that the length helper rejects is reported,
                // and the 2nd, 3rd and 4th first names follow the same pattern.
                if (!string.IsNullOrEmpty(BCFirstBeneficiaryFirstName) && !ValidatorHelpers.IsTextLengthValid(BCFirstBeneficiaryFirstName)) errors.Add(new ValidationFailure("BCFirstBeneficiaryFirstName", "Validation failed."));
            }

            if (BCProfessionalOrigin)
            {
                if (string.IsNullOrEmpty(BCFirstBeneficiaryStreetNameAndNumber) || !ValidatorHelpers.IsTextLengthValid(BCFirstBeneficiaryStreetNameAndNumber)) errors.Add(new ValidationFailure("BCFirstBeneficiaryStreetNameAndNumber", "Validation failed."));
            }

            if (BCProfessionalOrigin)
            {
                if (string.IsNullOrEmpty(BCFirstBeneficiaryPostcodeAndTownOrCity) || !ValidatorHelpers.IsTextLengthValid(BCFirstBeneficiaryPostcodeAndTownOrCity)) errors.Add(new ValidationFailure("BCFirstBeneficiaryPostcodeAndTownOrCity", "Validation failed."));
            }

            if (BCProfessionalOrigin)
            {
                // BCCountry itself is required whenever professional origin is set. The free-text
                // BCOtherCountry is required only in the next block.
                if (string.IsNullOrEmpty(BCCountry) || !ValidatorHelpers.IsTextLengthValid(BCCountry)) errors.Add(new ValidationFailure("BCCountry", "Validation failed."));
            }

            // BCOtherCountry is required only when the country is exactly "Other". With BCCountry
            // set to "other" or to "Other " with a trailing space, the equality fails and
            // BCOtherCountry is not checked. With BCCountry null, the comparison is simply false.
            if (BCProfessionalOrigin && BCCountry == "Other")
            {
                if (string.IsNullOrEmpty(BCOtherCountry) || !ValidatorHelpers.IsTextLengthValid(BCOtherCountry)) errors.Add(new ValidationFailure("BCOtherCountry", "Validation failed."));
            }

            if (BCProfessionalOrigin)
            {
                // The date gets no separate emptiness test, so the decision on every date value,
                // including an unset one, rests entirely on ValidatorHelpers.IsValidDate.
                if (!ValidatorHelpers.IsValidDate(BCFirstBeneficiaryBirthOrIncorporationDate)) errors.Add(new ValidationFailure("BCFirstBeneficiaryBirthOrIncorporationDate", "Validation failed."));
            }

            if (BCProfessionalOrigin)
            {
                if (string.IsNullOrEmpty(BCFirstBeneficiaryBirthPlace) || !ValidatorHelpers.IsTextLengthValid(BCFirstBeneficiaryBirthPlace)) errors.Add(new ValidationFailure("BCFirstBeneficiaryBirthPlace", "Validation failed."));
            }

            if (BCProfessionalOrigin)
            {
                if (string.IsNullOrEmpty(BCRelation) || !ValidatorHelpers.IsTextLengthValid(BCRelation)) errors.Add(new ValidationFailure("BCRelation", "Validation failed."));
            }

            if (BCProfessionalOrigin)
            {
                // BCRelation and BCFirstBeneficiaryRelationToPolicyholder are separate keys. Both
                // are required under professional origin, and each is reported under its own name.
                if (string.IsNullOrEmpty(BCFirstBeneficiaryRelationToPolicyholder) || !ValidatorHelpers.IsTextLengthValid(BCFirstBeneficiaryRelationToPolicyholder)) errors.Add(new ValidationFailure("BCFirstBeneficiaryRelationToPolicyholder", "Validation failed."));
            }

            if (BCProfessionalOrigin)
            {
                if (string.IsNullOrEmpty(BCFirstBeneficiarySubsidiaryBeneficiary) || !ValidatorHelpers.IsTextLengthValid(BCFirstBeneficiarySubsidiaryBeneficiary)) errors.Add(new ValidationFailure("BCFirstBeneficiarySubsidiaryBeneficiary", "Validation failed."));
            }

            if (BCProfessionalOrigin)
            {
                // The add-another answer is itself required under professional origin. Leaving it
                // blank adds a failure for this field and also keeps every 2nd-beneficiary block
                // closed, since null or empty never equals "YES".
                if (string.IsNullOrEmpty(BCAddAnotherBeneficiary) || !ValidatorHelpers.IsTextLengthValid(BCAddAnotherBeneficiary)) errors.Add(new ValidationFailure("BCAddAnotherBeneficiary", "Validation failed."));
            }

            // From here on, each 2nd-suffix field is checked only when professional origin is set
            // and BCAddAnotherBeneficiary is exactly "YES". Answers such as "Yes" or "yes" fail
            // the ordinal comparison and skip the whole second beneficiary, yet they still pass
            // the required check on the answer itself.
            if (BCProfessionalOrigin && BCAddAnotherBeneficiary == "YES")
            {
                if (string.IsNullOrEmpty(BCFirstBeneficiarySalutation2nd) || !ValidatorHelpers.IsTextLengthValid(BCFirstBeneficiarySalutation2nd)) errors.Add(new ValidationFailure("BCFirstBeneficiarySalutation2nd", "Validation failed."));
            }

            if (BCProfessionalOrigin && BCAddAnotherBeneficiary == "YES")
            {
                if (string.IsNullOrEmpty(BCFirstBeneficiaryRank2nd) || !ValidatorHelpers.IsTextLengthValid(BCFirstBeneficiaryRank2nd)) errors.Add(new ValidationFailure("BCFirstBeneficiaryRank2nd", "Validation failed."));
            }

            if (BCProfessionalOrigin && BCAddAnotherBeneficiary == "YES")
            {
                if (string.IsNullOrEmpty(BCFirstBeneficiaryPercentage2nd) || !ValidatorHelpers.IsTextLengthValid(BCFirstBeneficiaryPercentage2nd)) errors.Add(new ValidationFailure("BCFirstBeneficiaryPercentage2nd", "Validation failed."));
            }

            if (BCProfessionalOrigin && BCAddAnotherBeneficiary == "YES")
            {
                if (string.IsNullOrEmpty(BCFirstBeneficiaryNameOrCorporateName2nd) || !ValidatorHelpers.IsTextLengthValid(BCFirstBeneficiaryNameOrCorporateName2nd)) errors.Add(new ValidationFailure("BCFirstBeneficiaryNameOrCorporateName2nd", "Validation failed."));
            }

            if (BCProfessionalOrigin && BCAddAnotherBeneficiary == "YES")
            {
                // The second beneficiary's first name is again optional: its length is checked
                // only when something was entered.
                if (!string.IsNullOrEmpty(BCFirstBeneficiaryFirstName2nd) && !ValidatorHelpers.IsTextLengthValid(BCFirstBeneficiaryFirstName2nd)) errors.Add(new ValidationFailure("BCFirstBeneficiaryFirstName2nd", "Validation failed."));
            }

            if (BCProfessionalOrigin && BCAddAnotherBeneficiary == "YES")
            {
                if (string.IsNullOrEmpty(BCFirstBeneficiaryStreetNameAndNumber2nd) || !ValidatorHelpers.IsTextLengthValid(BCFirstBeneficiaryStreetNameAndNumber2nd)) errors.Add(new ValidationFailure("BCFirstBeneficiaryStreetNameAndNumber2nd", "Validation failed."));
            }

            if (BCProfessionalOrigin && BCAddAnotherBeneficiary == "YES")
            {
                if (string.IsNullOrEmpty(BCFirstBeneficiaryPostcodeAndTownOrCity2nd) || !ValidatorHelpers.IsTextLengthValid(BCFirstBeneficiaryPostcodeAndTownOrCity2nd)) errors.Add(new ValidationFailure("BCFirstBeneficiaryPostcodeAndTownOrCity2nd", "Validation failed."));
            }

            if (BCProfessionalOrigin && BCAddAnotherBeneficiary == "YES")
            {
                if (string.IsNullOrEmpty(BCCountry2nd) || !ValidatorHelpers.IsTextLengthValid(BCCountry2nd)) errors.Add(new ValidationFailure("BCCountry2nd", "Validation failed."));
            }

            // The Other-country rule for the second beneficiary adds one condition to the
            // second-beneficiary guard: BCCountry2nd must be exactly "Other".
            if (BCProfessionalOrigin && BCAddAnotherBeneficiary == "YES" && BCCountry2nd == "Other")
            {
                if (string.IsNullOrEmpty(BCOtherCountry2nd) || !ValidatorHelpers.IsTextLengthValid(BCOtherCountry2nd)) errors.Add(new ValidationFailure("BCOtherCountry2nd", "Validation failed."));
            }

            if (BCProfessionalOrigin && BCAddAnotherBeneficiary == "YES")
            {
                // Here the DateTime is turned into text with ToString() before the helper call.
                // Without arguments, DateTime.ToString() uses the current culture's default
                // format, so the text IsValidDate receives depends on that culture. The 3rd and
                // 4th dates are handled the same way.
                if (!ValidatorHelpers.IsValidDate(BCFirstBeneficiaryBirthOrIncorporationDate2nd.ToString())) errors.Add(new ValidationFailure("BCFirstBeneficiaryBirthOrIncorporationDate2nd", "Validation failed."));
            }

            if (BCProfessionalOrigin && BCAddAnotherBeneficiary == "YES")
            {
                if (string.IsNullOrEmpty(BCFirstBeneficiaryBirthPlace2nd) || !ValidatorHelpers.IsTextLengthValid(BCFirstBeneficiaryBirthPlace2nd)) errors.Add(new ValidationFailure("BCFirstBeneficiaryBirthPlace2nd", "Validation failed."));
            }

            if (BCProfessionalOrigin && BCAddAnotherBeneficiary == "YES")
            {
                if (string.IsNullOrEmpty(BCRelation2nd) || !ValidatorHelpers.IsTextLengthValid(BCRelation2nd)) errors.Add(new ValidationFailure("BCRelation2nd", "Validation failed."));
            }

            if (BCProfessionalOrigin && BCAddAnotherBeneficiary == "YES")
            {
                if (string.IsNullOrEmpty(BCFirstBeneficiaryRelationToPolicyholder2nd) || !ValidatorHelpers.IsTextLengthValid(BCFirstBeneficiaryRelationToPolicyholder2nd)) errors.Add(new ValidationFailure("BCFirstBeneficiaryRelationToPolicyholder2nd", "Validation failed."));
            }

            if (BCProfessionalOrigin && BCAddAnotherBeneficiary == "YES")
            {
                if (string.IsNullOrEmpty(BCFirstBeneficiarySubsidiaryBeneficiary2nd) || !ValidatorHelpers.IsTextLengthValid(BCFirstBeneficiarySubsidiaryBeneficiary2nd)) errors.Add(new ValidationFailure("BCFirstBeneficiarySubsidiaryBeneficiary2nd", "Validation failed."));
            }

            if (BCProfessionalOrigin && BCAddAnotherBeneficiary == "YES")
            {
                // The second add-another answer is required only once the second beneficiary is
                // open, and it in turn opens the third beneficiary.
                if (string.IsNullOrEmpty(BCAddAnotherBeneficiary2nd) || !ValidatorHelpers.IsTextLengthValid(BCAddAnotherBeneficiary2nd)) errors.Add(new ValidationFailure("BCAddAnotherBeneficiary2nd", "Validation failed."));
            }

            // The third beneficiary opens only when BCAddAnotherBeneficiary and
            // BCAddAnotherBeneficiary2nd are both "YES". Trace: first "YES" and second "NO" checks
            // beneficiaries one and two only. First "NO" and second "YES" runs no 2nd or 3rd
            // checks at all, because the first answer closes the chain whatever the later answers
            // say.
            if (BCProfessionalOrigin && BCAddAnotherBeneficiary == "YES" && BCAddAnotherBeneficiary2nd == "YES")
            {
                if (string.IsNullOrEmpty(BCFirstBeneficiarySalutation3rd) || !ValidatorHelpers.IsTextLengthValid(BCFirstBeneficiarySalutation3rd)) errors.Add(new ValidationFailure("BCFirstBeneficiarySalutation3rd", "Validation failed."));
            }

            if (BCProfessionalOrigin && BCAddAnotherBeneficiary == "YES" && BCAddAnotherBeneficiary2nd == "YES")
            {
                if (string.IsNullOrEmpty(BCFirstBeneficiaryRank3rd) || !ValidatorHelpers.IsTextLengthValid(BCFirstBeneficiaryRank3rd)) errors.Add(new ValidationFailure("BCFirstBeneficiaryRank3rd", "Validation failed."));
            }

            if (BCProfessionalOrigin && BCAddAnotherBeneficiary == "YES" && BCAddAnotherBeneficiary2nd == "YES")
            {
                if (string.IsNullOrEmpty(BCFirstBeneficiaryPercentage3rd) || !ValidatorHelpers.IsTextLengthValid(BCFirstBeneficiaryPercentage3rd)) errors.Add(new ValidationFailure("BCFirstBeneficiaryPercentage3rd", "Validation failed."));
            }

            if (BCProfessionalOrigin && BCAddAnotherBeneficiary == "YES" && BCAddAnotherBeneficiary2nd == "YES")
            {
                if (string.IsNullOrEmpty(BCFirstBeneficiaryNameOrCorporateName3rd) || !ValidatorHelpers.IsTextLengthValid(BCFirstBeneficiaryNameOrCorporateName3rd)) errors.Add(new ValidationFailure("BCFirstBeneficiaryNameOrCorporateName3rd", "Validation failed."));
            }

            // The extra parentheses do not change the meaning, because the grouped && operands
            // give the same result either way. This is the same third-beneficiary guard as the
            // blocks around it.
            if (BCProfessionalOrigin && (BCAddAnotherBeneficiary == "YES" && BCAddAnotherBeneficiary2nd == "YES"))
            {
                if (!string.IsNullOrEmpty(BCFirstBeneficiaryFirstName3rd) && !ValidatorHelpers.IsTextLengthValid(BCFirstBeneficiaryFirstName3rd)) errors.Add(new ValidationFailure("BCFirstBeneficiaryFirstName3rd", "Validation failed."));
            }

            if (BCProfessionalOrigin && BCAddAnotherBeneficiary == "YES" && BCAddAnotherBeneficiary2nd == "YES")
            {
                if (string.IsNullOrEmpty(BCFirstBeneficiaryStreetNameAndNumber3rd) || !ValidatorHelpers.IsTextLengthValid(BCFirstBeneficiaryStreetNameAndNumber3rd)) errors.Add(new ValidationFailure("BCFirstBeneficiaryStreetNameAndNumber3rd", "Validation failed."));
            }

            if (BCProfessionalOrigin && BCAddAnotherBeneficiary == "YES" && BCAddAnotherBeneficiary2nd == "YES")
            {
                if (string.IsNullOrEmpty(BCFirstBeneficiaryPostcodeAndTownOrCity3rd) || !ValidatorHelpers.IsTextLengthValid(BCFirstBeneficiaryPostcodeAndTownOrCity3rd)) errors.Add(new ValidationFailure("BCFirstBeneficiaryPostcodeAndTownOrCity3rd", "Validation failed."));
            }

            if (BCProfessionalOrigin && BCAddAnotherBeneficiary == "YES" && BCAddAnotherBeneficiary2nd == "YES")
            {
                if (string.IsNullOrEmpty(BCCountry3rd) || !ValidatorHelpers.IsTextLengthValid(BCCountry3rd)) errors.Add(new ValidationFailure("BCCountry3rd", "Validation failed."));
            }

            // The third beneficiary's other-country text is required only when the third
            // beneficiary is open and BCCountry3rd is exactly "Other".
            if (BCProfessionalOrigin && BCAddAnotherBeneficiary == "YES" && BCAddAnotherBeneficiary2nd == "YES" && BCCountry3rd == "Other")
            {
                if (string.IsNullOrEmpty(BCOtherCountry3rd) || !ValidatorHelpers.IsTextLengthValid(BCOtherCountry3rd)) errors.Add(new ValidationFailure("BCOtherCountry3rd", "Validation failed."));
            }

            if (BCProfessionalOrigin && (BCAddAnotherBeneficiary == "YES" && BCAddAnotherBeneficiary2nd == "YES"))
            {
                if (!ValidatorHelpers.IsValidDate(BCFirstBeneficiaryBirthOrIncorporationDate3rd.ToString())) errors.Add(new ValidationFailure("BCFirstBeneficiaryBirthOrIncorporationDate3rd", "Validation failed."));
            }

            if (BCProfessionalOrigin && BCAddAnotherBeneficiary == "YES" && BCAddAnotherBeneficiary2nd == "YES")
            {
                if (string.IsNullOrEmpty(BCFirstBeneficiaryBirthPlace3rd) || !ValidatorHelpers.IsTextLengthValid(BCFirstBeneficiaryBirthPlace3rd)) errors.Add(new ValidationFailure("BCFirstBeneficiaryBirthPlace3rd", "Validation failed."));
            }

            if (BCProfessionalOrigin && BCAddAnotherBeneficiary == "YES" && BCAddAnotherBeneficiary2nd == "YES")
            {
                if (string.IsNullOrEmpty(BCRelation3rd) || !ValidatorHelpers.IsTextLengthValid(BCRelation3rd)) errors.Add(new ValidationFailure("BCRelation3rd", "Validation failed."));
            }

            if (BCProfessionalOrigin && BCAddAnotherBeneficiary == "YES" && BCAddAnotherBeneficiary2nd == "YES")
            {
                if (string.IsNullOrEmpty(BCFirstBeneficiaryRelationToPolicyholder3rd) || !ValidatorHelpers.IsTextLengthValid(BCFirstBeneficiaryRelationToPolicyholder3rd)) errors.Add(new ValidationFailure("BCFirstBeneficiaryRelationToPolicyholder3rd", "Validation failed."));
            }

            if (BCProfessionalOrigin && BCAddAnotherBeneficiary == "YES" && BCAddAnotherBeneficiary2nd == "YES")
            {
                if (string.IsNullOrEmpty(BCFirstBeneficiarySubsidiaryBeneficiary3rd) || !ValidatorHelpers.IsTextLengthValid(BCFirstBeneficiarySubsidiaryBeneficiary3rd)) errors.Add(new ValidationFailure("BCFirstBeneficiarySubsidiaryBeneficiary3rd", "Validation failed."));
            }

            if (BCProfessionalOrigin && BCAddAnotherBeneficiary == "YES" && BCAddAnotherBeneficiary2nd == "YES")
            {
                // The third add-another answer must be filled once the third beneficiary is open,
                // and it decides whether the fourth set is checked.
                if (string.IsNullOrEmpty(BCAddAnotherBeneficiary3rd) || !ValidatorHelpers.IsTextLengthValid(BCAddAnotherBeneficiary3rd)) errors.Add(new ValidationFailure("BCAddAnotherBeneficiary3rd", "Validation failed."));
            }

            // The fourth beneficiary needs professional origin plus all three add-another answers
            // exactly equal to "YES". If any one of them is anything else, every 4th-suffix check
            // is skipped.
            if (BCProfessionalOrigin && BCAddAnotherBeneficiary == "YES" && BCAddAnotherBeneficiary2nd == "YES" && BCAddAnotherBeneficiary3rd == "YES")
            {
                if (string.IsNullOrEmpty(BCFirstBeneficiarySalutation4th) || !ValidatorHelpers.IsTextLengthValid(BCFirstBeneficiarySalutation4th)) errors.Add(new ValidationFailure("BCFirstBeneficiarySalutation4th", "Validation failed."));
            }

            if (BCProfessionalOrigin && BCAddAnotherBeneficiary == "YES" && BCAddAnotherBeneficiary2nd == "YES" && BCAddAnotherBeneficiary3rd == "YES")
            {
                if (string.IsNullOrEmpty(BCFirstBeneficiaryRank4th) || !ValidatorHelpers.IsTextLengthValid(BCFirstBeneficiaryRank4th)) errors.Add(new ValidationFailure("BCFirstBeneficiaryRank4th", "Validation failed."));
            }

            if (BCProfessionalOrigin && BCAddAnotherBeneficiary == "YES" && BCAddAnotherBeneficiary2nd == "YES" && BCAddAnotherBeneficiary3rd == "YES")
            {
                if (string.IsNullOrEmpty(BCFirstBeneficiaryPercentage4th) || !ValidatorHelpers.IsTextLengthValid(BCFirstBeneficiaryPercentage4th)) errors.Add(new ValidationFailure("BCFirstBeneficiaryPercentage4th", "Validation failed."));
            }

            if (BCProfessionalOrigin && BCAddAnotherBeneficiary == "YES" && BCAddAnotherBeneficiary2nd == "YES" && BCAddAnotherBeneficiary3rd == "YES")
            {
                if (string.IsNullOrEmpty(BCFirstBeneficiaryNameOrCorporateName4th) || !ValidatorHelpers.IsTextLengthValid(BCFirstBeneficiaryNameOrCorporateName4th)) errors.Add(new ValidationFailure("BCFirstBeneficiaryNameOrCorporateName4th", "Validation failed."));
            }

            if (BCProfessionalOrigin && (BCAddAnotherBeneficiary == "YES" && BCAddAnotherBeneficiary2nd == "YES" && BCAddAnotherBeneficiary3rd == "YES"))
            {
                // The fourth beneficiary's first name is optional as well: its length is checked
                // only when it is non-empty.
                if (!string.IsNullOrEmpty(BCFirstBeneficiaryFirstName4th) && !ValidatorHelpers.IsTextLengthValid(BCFirstBeneficiaryFirstName4th)) errors.Add(new ValidationFailure("BCFirstBeneficiaryFirstName4th", "Validation failed."));
            }

            if (BCProfessionalOrigin && BCAddAnotherBeneficiary == "YES" && BCAddAnotherBeneficiary2nd == "YES" && BCAddAnotherBeneficiary3rd == "YES")
            {
                if (string.IsNullOrEmpty(BCFirstBeneficiaryStreetNameAndNumber4th) || !ValidatorHelpers.IsTextLengthValid(BCFirstBeneficiaryStreetNameAndNumber4th)) errors.Add(new ValidationFailure("BCFirstBeneficiaryStreetNameAndNumber4th", "Validation failed."));
            }

            if (BCProfessionalOrigin && BCAddAnotherBeneficiary == "YES" && BCAddAnotherBeneficiary2nd == "YES" && BCAddAnotherBeneficiary3rd == "YES")
            {
                if (string.IsNullOrEmpty(BCFirstBeneficiaryPostcodeAndTownOrCity4th) || !ValidatorHelpers.IsTextLengthValid(BCFirstBeneficiaryPostcodeAndTownOrCity4th)) errors.Add(new ValidationFailure("BCFirstBeneficiaryPostcodeAndTownOrCity4th", "Validation failed."));
            }

            if (BCProfessionalOrigin && BCAddAnotherBeneficiary == "YES" && BCAddAnotherBeneficiary2nd == "YES" && BCAddAnotherBeneficiary3rd == "YES")
            {
                if (string.IsNullOrEmpty(BCCountry4th) || !ValidatorHelpers.IsTextLengthValid(BCCountry4th)) errors.Add(new ValidationFailure("BCCountry4th", "Validation failed."));
            }

            // This is the longest guard: BCOtherCountry4th is required only when the fourth
            // beneficiary is open and BCCountry4th is exactly "Other".
            if (BCProfessionalOrigin && BCAddAnotherBeneficiary == "YES" && BCAddAnotherBeneficiary2nd == "YES" && BCAddAnotherBeneficiary3rd == "YES" && BCCountry4th == "Other")
            {
                if (string.IsNullOrEmpty(BCOtherCountry4th) || !ValidatorHelpers.IsTextLengthValid(BCOtherCountry4th)) errors.Add(new ValidationFailure("BCOtherCountry4th", "Validation failed."));
            }

            if (BCProfessionalOrigin && (BCAddAnotherBeneficiary == "YES" && BCAddAnotherBeneficiary2nd == "YES" && BCAddAnotherBeneficiary3rd == "YES"))
            {
                if (!ValidatorHelpers.IsValidDate(BCFirstBeneficiaryBirthOrIncorporationDate4th.ToString())) errors.Add(new ValidationFailure("BCFirstBeneficiaryBirthOrIncorporationDate4th", "Validation failed."));
            }

            if (BCProfessionalOrigin && BCAddAnotherBeneficiary == "YES" && BCAddAnotherBeneficiary2nd == "YES" && BCAddAnotherBeneficiary3rd == "YES")
            {
                if (string.IsNullOrEmpty(BCFirstBeneficiaryBirthPlace4th) || !ValidatorHelpers.IsTextLengthValid(BCFirstBeneficiaryBirthPlace4th)) errors.Add(new ValidationFailure("BCFirstBeneficiaryBirthPlace4th", "Validation failed."));
            }

            if (BCProfessionalOrigin && BCAddAnotherBeneficiary == "YES" && BCAddAnotherBeneficiary2nd == "YES" && BCAddAnotherBeneficiary3rd == "YES")
            {
                if (string.IsNullOrEmpty(BCRelation4th) || !ValidatorHelpers.IsTextLengthValid(BCRelation4th)) errors.Add(new ValidationFailure("BCRelation4th", "Validation failed."));
            }

            if (BCProfessionalOrigin && BCAddAnotherBeneficiary == "YES" && BCAddAnotherBeneficiary2nd == "YES" && BCAddAnotherBeneficiary3rd == "YES")
            {
                if (string.IsNullOrEmpty(BCFirstBeneficiaryRelationToPolicyholder4th) || !ValidatorHelpers.IsTextLengthValid(BCFirstBeneficiaryRelationToPolicyholder4th)) errors.Add(new ValidationFailure("BCFirstBeneficiaryRelationToPolicyholder4th", "Validation failed."));
            }

            if (BCProfessionalOrigin && BCAddAnotherBeneficiary == "YES" && BCAddAnotherBeneficiary2nd == "YES" && BCAddAnotherBeneficiary3rd == "YES")
            {
                // This is the last beneficiary check. The first three sets each end by requiring
                // an add-another answer, but the fourth has none, so nothing beyond it is reached.
                if (string.IsNullOrEmpty(BCFirstBeneficiarySubsidiaryBeneficiary4th) || !ValidatorHelpers.IsTextLengthValid(BCFirstBeneficiarySubsidiaryBeneficiary4th)) errors.Add(new ValidationFailure("BCFirstBeneficiarySubsidiaryBeneficiary4th", "Validation failed."));
            }

            // The loan checks do not depend on BCProfessionalOrigin or the beneficiary chain. When
            // BCSubscriptionGuarantees is true, BCLoadNameAndAddress and BCPurposeOfTheLoan must
            // both be non-empty and pass the length helper, even if no beneficiary check ran.
            if (BCSubscriptionGuarantees)
            {
                if (string.IsNullOrEmpty(BCLoadNameAndAddress) || !ValidatorHelpers.IsTextLengthValid(BCLoadNameAndAddress)) errors.Add(new ValidationFailure("BCLoadNameAndAddress", "Validation failed."));
            }

            if (BCSubscriptionGuarantees)
            {
                if (string.IsNullOrEmpty(BCPurposeOfTheLoan) || !ValidatorHelpers.IsTextLengthValid(BCPurposeOfTheLoan)) errors.Add(new ValidationFailure("BCPurposeOfTheLoan", "Validation failed."));
            }

            // Wraps the collected failures. An empty list gives a result whose IsValid is true,
            // and each failure's PropertyName is the field name used above.
            return new ValidationResult(errors);
        }
    }
}
