/*
 * Validates the beneficial-owner section of an entity. It reads up to four owners' fields through
 * GetValue and records a FluentValidation failure for each field that is empty, fails
 * IsTextLengthValid, or (for birth dates) fails IsValidDateOfBirth. Control runs through one chain
 * of nested conditions: the first owner always needs a title, and its detail fields are checked
 * only when that title is OTHERS. Each later owner is examined only when the owner before it sets
 * its add flag to YES, so the second owner gates the third and the third gates the fourth. Within
 * each owner, TIN slots two to four are checked only while the TIN-confirmed flag is false and the
 * slot's country is filled in.
 */
using System;
using FluentValidation.Results;
using Selise.Ecap.TagValidator;
using Selise.Ecap.Entity;
using System.Collections.Generic;
using TagValidators.MigratedFromWorkflow;


namespace TagValidators.TagBasedValidators.PRIVALIO
{
    /// <summary>
    /// The class overrides IsSatisfiedby, which the language allows only on a class member, so
    /// ITagSpecificValidator is a base class with a virtual or abstract method rather than an
    /// interface. The class declares no fields. Each call therefore works only on the entity passed
    /// in, and an instance carries no state from one call to the next.
    /// </summary>
    public class SwAppProcessBeneficialOwnerTagValidator : ITagSpecificValidator
    {
        /// <summary>
        /// Builds the result by running every applicable check in a fixed order and collecting the
        /// failures in one list. No check returns early, so a single call can report many fields at
        /// once. Each failure is keyed by the entity property name, and every failure carries the
        /// same message text, so a caller can tell failures apart only by that property name.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            // Failures are added in the order the checks run: the first owner, then the
            // second-owner flag, then the second, third and fourth owners. That is the order in
            // which they appear in the returned result.
            var validationErrors = new List<ValidationFailure>();

            #region Declare the var used in Workflow

            // Every field is read before any rule runs, whether or not a later branch uses it.
            // Locals with no prefix (title, otherTitle, oneTinValue and so on) belong to the first
            // owner and come from keys starting with FBO.
            var title = entity.GetValue<string>("FBOTitle");
            var donarOrPremium = entity.GetValue<bool>("FBODonarOrPremium");
            var otherTitle = entity.GetValue<string>("FBOOtherTitle");
            var otherSurname = entity.GetValue<string>("FBOOtherSurname");
            var otherFirstName = entity.GetValue<string>("FBOOtherFirstName");
            // The first owner's first name is checked only when this flag is false. When the flag
            // is true, the first-name value is never inspected, whatever it contains.
            var otherFirstNameApplicable = entity.GetValue<bool>("IsFBOOtherFirstNameApplicable");
            var otherStreet = entity.GetValue<string>("FBOOtherStreet");
            var otherPostcode = entity.GetValue<string>("FBOOtherPostcode");
            var otherCountry = entity.GetValue<string>("FBOOtherCountry");
            // The birth date is read as a DateTime rather than a string. It is therefore judged
            // only by IsValidDateOfBirth and gets no empty or length test.
            var otherDateOfBirth = entity.GetValue<DateTime>("FBOOtherDateOfBirth");
            var otherBirthPlace = entity.GetValue<string>("FBOOtherBirthPlace");
            var otherNationality = entity.GetValue<string>("FBOOtherNationality");
            var otherOccupation = entity.GetValue<string>("FBOOtherOccupation");
            var otherPassportNumber = entity.GetValue<string>("FBOOtherPassportNumber");
            var oneCountry = entity.GetValue<string>("FBOTINOneCountry");
            var oneTinValue = entity.GetValue<string>("FBOTINOne");
            var oneReason = entity.GetValue<string>("FBOTINOneReason");
            var oneReasonExplanation = entity.GetValue<string>("FBOTINOneReasonExplanation");
            // When this flag is true, the first owner's TIN slots two, three and four are skipped
            // entirely, even if they are partly filled. Slot one does not depend on this flag.
            var isTinConfirmed = entity.GetValue<bool>("IsFBOTINConfirmed");
            var twoCountry = entity.GetValue<string>("FBOTINTwoCountry");
            var twoTinValue = entity.GetValue<string>("FBOTINTwo");
            var twoReason = entity.GetValue<string>("FBOTINTwoReason");
            var twoReasonExplanation = entity.GetValue<string>("FBOTINTwoReasonExplanation");
            var threeCountry = entity.GetValue<string>("FBOTINThreeCountry");
            var threeTinValue = entity.GetValue<string>("FBOTINThree");
            var threeReason = entity.GetValue<string>("FBOTINThreeReason");
            var threeReasonExplanation = entity.GetValue<string>("FBOTINThreeReasonExplanation");
            var fourCountry = entity.GetValue<string>("FBOTINFourCountry");
            var fourTinValue = entity.GetValue<string>("FBOTINFour");
            var fourReason = entity.GetValue<string>("FBOTINFourReason");
            var fourReasonExplanation = entity.GetValue<string>("FBOTINFourReasonExplanation");
            var otherRelationshipToThePolicyholder = entity.GetValue<string>("FBORelationshipToThePolicyholder");
            // Later code compares this value with the literal YES using ordinary case-sensitive
            // string equality. Any other text enables none of the later owners, but it still
            // passes its own required check as long as it is non-empty and of valid length.
            var addSecondBeneficialOwner = entity.GetValue<string>("AddSecondBeneficialOwner");
            // Locals prefixed sBO hold the second owner's fields, read from keys starting with
            // SBO. They follow the same layout as the first owner's block above.
            var sBOTitle = entity.GetValue<string>("SBOTitle");
            var sBODonarOrPremium = entity.GetValue<bool>("SBODonarOrPremium");
            var sBOOtherTitle = entity.GetValue<string>("SBOOtherTitle");
            var sBOOtherSurname = entity.GetValue<string>("SBOOtherSurname");
            var sBOOtherFirstName = entity.GetValue<string>("SBOOtherFirstName");
            var sBOOtherFirstNameApplicable = entity.GetValue<bool>("IsSBOOtherFirstNameApplicable");
            var sBOOtherStreet = entity.GetValue<string>("SBOOtherStreet");
            var sBOOtherPostcode = entity.GetValue<string>("SBOOtherPostcode");
            var sBOOtherCountry = entity.GetValue<string>("SBOOtherCountry");
            var sBOOtherDateOfBirth = entity.GetValue<DateTime>("SBOOtherDateOfBirth");
            var sBOOtherBirthPlace = entity.GetValue<string>("SBOOtherBirthPlace");
            var sBOOtherNationality = entity.GetValue<string>("SBOOtherNationality");
            var sBOOtherOccupation = entity.GetValue<string>("SBOOtherOccupation");
            var sBOOtherPassportNumber = entity.GetValue<string>("SBOOtherPassportNumber");
            var sBOOneCountry = entity.GetValue<string>("SBOTINOneCountry");
            var sBOOneTinValue = entity.GetValue<string>("SBOTINOne");
            var sBOOneReason = entity.GetValue<string>("SBOTINOneReason");
            var sBOOneReasonExplanation = entity.GetValue<string>("SBOTINOneReasonExplanation");
            var sBOIsTinConfirmed = entity.GetValue<bool>("IsSBOTINConfirmed");
            var sBOTwoCountry = entity.GetValue<string>("SBOTINTwoCountry");
            var sBOTwoTinValue = entity.GetValue<string>("SBOTINTwo");
            var sBOTwoReason = entity.GetValue<string>("SBOTINTwoReason");
            var sBOTwoReasonExplanation = entity.GetValue<string>("SBOTINTwoReasonExplanation");
            var sBOThreeCountry = entity.GetValue<string>("SBOTINThreeCountry");
            var sBOThreeTinValue = entity.GetValue<string>("SBOTINThree");
            var sBOThreeReason = entity.GetValue<string>("SBOTINThreeReason");
            var sBOThreeReasonExplanation = entity.GetValue<string>("SBOTINThreeReasonExplanation");
            var sBOFourCountry = entity.GetValue<string>("SBOTINFourCountry");
            var sBOFourTinValue = entity.GetValue<string>("SBOTINFour");
            var sBOFourReason = entity.GetValue<string>("SBOTINFourReason");
            var sBOFourReasonExplanation = entity.GetValue<string>("SBOTINFourReasonExplanation");
            var sBORelationshipToThePolicyholder = entity.GetValue<string>("SBORelationshipToThePolicyholder");
            // This value is required only on one path below: an added second owner whose title is
            // OTHERS. Even so, its YES test is evaluated for every added second owner.
            var addThirdBeneficialOwner = entity.GetValue<string>("AddThirdBeneficialOwner");
            // Locals prefixed tBO hold the third owner's fields, read from keys starting with TBO.
            var tBOTitle = entity.GetValue<string>("TBOTitle");
            var tBODonarOrPremium = entity.GetValue<bool>("TBODonarOrPremium");
            var tBOOtherTitle = entity.GetValue<string>("TBOOtherTitle");
            var tBOOtherSurname = entity.GetValue<string>("TBOOtherSurname");
            var tBOOtherFirstName = entity.GetValue<string>("TBOOtherFirstName");
            var tBOOtherFirstNameApplicable = entity.GetValue<bool>("IsTBOOtherFirstNameApplicable");
            var tBOOtherStreet = entity.GetValue<string>("TBOOtherStreet");
            var tBOOtherPostcode = entity.GetValue<string>("TBOOtherPostcode");
            var tBOOtherCountry = entity.GetValue<string>("TBOOtherCountry");
            var tBOOtherDateOfBirth = entity.GetValue<DateTime>("TBOOtherDateOfBirth");
            var tBOOtherBirthPlace = entity.GetValue<string>("TBOOtherBirthPlace");
            var tBOOtherNationality = entity.GetValue<string>("TBOOtherNationality");
            var tBOOtherOccupation = entity.GetValue<string>("TBOOtherOccupation");
            var tBOOtherPassportNumber = entity.GetValue<string>("TBOOtherPassportNumber");
            var tBOOneCountry = entity.GetValue<string>("TBOTINOneCountry");
            var tBOOneTinValue = entity.GetValue<string>("TBOTINOne");
            var tBOOneReason = entity.GetValue<string>("TBOTINOneReason");
            var tBOOneReasonExplanation = entity.GetValue<string>("TBOTINOneReasonExplanation");
            var tBOIsTinConfirmed = entity.GetValue<bool>("IsTBOTINConfirmed");
            var tBOTwoCountry = entity.GetValue<string>("TBOTINTwoCountry");
            var tBOTwoTinValue = entity.GetValue<string>("TBOTINTwo");
            var tBOTwoReason = entity.GetValue<string>("TBOTINTwoReason");
            var tBOTwoReasonExplanation = entity.GetValue<string>("TBOTINTwoReasonExplanation");
            var tBOThreeCountry = entity.GetValue<string>("TBOTINThreeCountry");
            var tBOThreeTinValue = entity.GetValue<string>("TBOTINThree");
            var tBOThreeReason = entity.GetValue<string>("TBOTINThreeReason");
            var tBOThreeReasonExplanation = entity.GetValue<string>("TBOTINThreeReasonExplanation");
            var tBOFourCountry = entity.GetValue<string>("TBOTINFourCountry");
            var tBOFourTinValue = entity.GetValue<string>("TBOTINFour");
            var tBOFourReason = entity.GetValue<string>("TBOTINFourReason");
            var tBOFourReasonExplanation = entity.GetValue<string>("TBOTINFourReasonExplanation");
            var tBORelationshipToThePolicyholder = entity.GetValue<string>("TBORelationshipToThePolicyholder");
            // This flag enables the fourth owner. It is read here in every case but is used only
            // once a third owner has been added.
            var addForthBeneficialOwner = entity.GetValue<string>("AddForthBeneficialOwner");
            // Locals prefixed fBO hold the fourth owner, read from keys starting with Frth. They
            // must not be confused with the first owner's FBO keys, which are stored in the
            // unprefixed locals above. Changing a key in one group has no effect on the other.
            var fBOTitle = entity.GetValue<string>("FrthBOTitle");
            var fBODonarOrPremium = entity.GetValue<bool>("FrthBODonarOrPremium");
            var fBOOtherTitle = entity.GetValue<string>("FrthBOOtherTitle");
            var fBOOtherSurname = entity.GetValue<string>("FrthBOOtherSurname");
            var fBOOtherFirstName = entity.GetValue<string>("FrthBOOtherFirstName");
            var fBOOtherFirstNameApplicable = entity.GetValue<bool>("IsFrthBOOtherFirstNameApplicable");
            var fBOOtherStreet = entity.GetValue<string>("FrthBOOtherStreet");
            var fBOOtherPostcode = entity.GetValue<string>("FrthBOOtherPostcode");
            var fBOOtherCountry = entity.GetValue<string>("FrthBOOtherCountry");
            var fBOOtherDateOfBirth = entity.GetValue<DateTime>("FrthBOOtherDateOfBirth");
            var fBOOtherBirthPlace = entity.GetValue<string>("FrthBOOtherBirthPlace");
            var fBOOtherNationality = entity.GetValue<string>("FrthBOOtherNationality");
            var fBOOtherOccupation = entity.GetValue<string>("FrthBOOtherOccupation");
            var fBOOtherPassportNumber = entity.GetValue<string>("FrthBOOtherPassportNumber");
            var fBOOneCountry = entity.GetValue<string>("FrthBOTINOneCountry");
            var fBOOneTinValue = entity.GetValue<string>("FrthBOTINOne");
            var fBOOneReason = entity.GetValue<string>("FrthBOTINOneReason");
            var fBOOneReasonExplanation = entity.GetValue<string>("FrthBOTINOneReasonExplanation");
            var fBOIsTinConfirmed = entity.GetValue<bool>("IsFrthBOTINConfirmed");
            var fBOTwoCountry = entity.GetValue<string>("FrthBOTINTwoCountry");
            var fBOTwoTinValue = entity.GetValue<string>("FrthBOTINTwo");
            var fBOTwoReason = entity.GetValue<string>("FrthBOTINTwoReason");
            var fBOTwoReasonExplanation = entity.GetValue<string>("FrthBOTINTwoReasonExplanation");
            var fBOThreeCountry = entity.GetValue<string>("FrthBOTINThreeCountry");
            var fBOThreeTinValue = entity.GetValue<string>("FrthBOTINThree");
            var fBOThreeReason = entity.GetValue<string>("FrthBOTINThreeReason");
            var fBOThreeReasonExplanation = entity.GetValue<string>("FrthBOTINThreeReasonExplanation");
            var fBOFourCountry = entity.GetValue<string>("FrthBOTINFourCountry");
            var fBOFourTinValue = entity.GetValue<string>("FrthBOTINFour");
              var fBOFourReason = entity.GetValue<string>("FrthBOTINFourReason");
              var fBOFourReasonExplanation = entity.GetValue<string>("FrthBOTINFourReasonExplanation");
            var fBORelationshipToThePolicyholder = entity.GetValue<string>("FrthBORelationshipToThePolicyholder");

            #endregion

            #region Migrated From Workflow


            // The title is the only first-owner field checked for every entity. A null or empty
            // title fails here. Because null never equals OTHERS, such a title also skips every
            // first-owner detail check below, so only FBOTitle is reported for that owner.
            if (string.IsNullOrEmpty(title) || !ValidatorHelpers.IsTextLengthValid(title))
                validationErrors.Add(new ValidationFailure("FBOTitle", "Validation failed."));

            // The first owner's detail fields are required only when the title is exactly OTHERS.
            // Any other valid title ends first-owner validation after the title check, and the
            // relationship field is not checked either.
            if (title == "OTHERS")
            {
                // Every text rule here has the same shape: a null or empty value fails, and so
                // does a value rejected by IsTextLengthValid. Because the empty test comes first
                // and the OR short-circuits, the length helper is never called with null.
                if (string.IsNullOrEmpty(otherTitle) || !ValidatorHelpers.IsTextLengthValid(otherTitle))
                    validationErrors.Add(new ValidationFailure("FBOOtherTitle", "Validation failed."));

                // The surname is required whatever the first-name flag says. Only the first name
                // can be exempted.
                if (string.IsNullOrEmpty(otherSurname) || !ValidatorHelpers.IsTextLengthValid(otherSurname))
                {
                    validationErrors.Add(new ValidationFailure("FBOOtherSurname", "Validation failed."));
                }
                    // Example: with the flag false and an empty first name, FBOOtherFirstName is
                    // added. With the flag true, the first name is skipped even if it is too long.
                    if (!otherFirstNameApplicable)
                    {
                        if (string.IsNullOrEmpty(otherFirstName) || !ValidatorHelpers.IsTextLengthValid(otherFirstName))
                            validationErrors.Add(new ValidationFailure("FBOOtherFirstName", "Validation failed."));
                    }

                // Street, postcode and country are each checked and reported on their own. An
                // entirely blank address therefore adds three separate failures, one per property.
                if (string.IsNullOrEmpty(otherStreet) || !ValidatorHelpers.IsTextLengthValid(otherStreet))
                    validationErrors.Add(new ValidationFailure("FBOOtherStreet", "Validation failed."));

                if (string.IsNullOrEmpty(otherPostcode) || !ValidatorHelpers.IsTextLengthValid(otherPostcode))
                    validationErrors.Add(new ValidationFailure("FBOOtherPostcode", "Validation failed."));

                if (string.IsNullOrEmpty(otherCountry) || !ValidatorHelpers.IsTextLengthValid(otherCountry))
                    validationErrors.Add(new ValidationFailure("FBOOtherCountry", "Validation failed."));

                // There is no emptiness test for the date of birth. Whether FBOOtherDateOfBirth is
                // reported depends only on what IsValidDateOfBirth accepts for the DateTime read
                // above.
                if (!ValidatorHelpers.IsValidDateOfBirth(otherDateOfBirth))
                    validationErrors.Add(new ValidationFailure("FBOOtherDateOfBirth", "Validation failed."));

                if (string.IsNullOrEmpty(otherBirthPlace) || !ValidatorHelpers.IsTextLengthValid(otherBirthPlace))
                    validationErrors.Add(new ValidationFailure("FBOOtherBirthPlace", "Validation failed."));

                if (string.IsNullOrEmpty(otherNationality) || !ValidatorHelpers.IsTextLengthValid(otherNationality))
                    validationErrors.Add(new ValidationFailure("FBOOtherNationality", "Validation failed."));

                if (string.IsNullOrEmpty(otherOccupation) || !ValidatorHelpers.IsTextLengthValid(otherOccupation))
                    validationErrors.Add(new ValidationFailure("FBOOtherOccupation", "Validation failed."));

                // Birth place, nationality, occupation and passport number follow the same
                // required-text rule, one failure per field.
                if (string.IsNullOrEmpty(otherPassportNumber) || !ValidatorHelpers.IsTextLengthValid(otherPassportNumber))
                    validationErrors.Add(new ValidationFailure("FBOOtherPassportNumber", "Validation failed."));

                if (string.IsNullOrEmpty(otherPassportNumber) || !ValidatorHelpers.IsTextLengthValid(otherPassportNumber))
                    validationErrors.Add(new ValidationFailure("FBOOtherPassportNumber", "Validation failed."));

                // TIN slot one is required for an OTHERS title. Slots two to four are different:
                // each is checked only when its own country is filled in.
                if (string.IsNullOrEmpty(oneCountry) || !ValidatorHelpers.IsTextLengthValid(oneCountry))
                    validationErrors.Add(new ValidationFailure("FBOTINOneCountry", "Validation failed."));


                // An empty TIN is reported here. The block below then also asks for a reason. So a
                // missing TIN always produces at least the FBOTINOne failure, plus any reason
                // failures.
                if (string.IsNullOrEmpty(oneTinValue) || !ValidatorHelpers.IsTextLengthValid(oneTinValue))
                    validationErrors.Add(new ValidationFailure("FBOTINOne", "Validation failed."));

                // The reason checks apply only when no TIN was entered. A TIN that is present but
                // rejected by the length rule fails above, and the reason and explanation are then
                // left unchecked because the value is not empty.
                if (string.IsNullOrEmpty(oneTinValue))
                {
                    if (string.IsNullOrEmpty(oneReason) || !ValidatorHelpers.IsTextLengthValid(oneReason))
                        validationErrors.Add(new ValidationFailure("FBOTINOneReason", "Validation failed."));

                    // Only the exact code UNABLE_TO_OBTAIN_TIN requires an explanation; any other
                    // valid reason passes without one. Example: empty TIN, reason
                    // UNABLE_TO_OBTAIN_TIN and a blank explanation gives FBOTINOne and
                    // FBOTINOneReasonExplanation, but no reason failure.
                    if (oneReason == "UNABLE_TO_OBTAIN_TIN")
                    {
                        if (string.IsNullOrEmpty(oneReasonExplanation) ||
                            !ValidatorHelpers.IsTextLengthValid(oneReasonExplanation))
                            validationErrors.Add(new ValidationFailure("FBOTINOneReasonExplanation", "Validation failed."));


                    }
                }

                    // Slots two to four are validated only while the TIN-confirmed flag is false.
                    // Setting it to true suppresses every check in those slots, including for
                    // values that are partly filled or too long.
                    if (!isTinConfirmed)
                    {
                        // A slot counts as in use when its country is non-empty. With an empty
                        // country, nothing in the slot is checked, not even a TIN or reason that
                        // was filled in.
                        if (!string.IsNullOrEmpty(twoCountry))
                        {
                            // Inside this guard the country is known to be non-empty. So only the
                            // length rule can add FBOTINTwoCountry here.
                            if (string.IsNullOrEmpty(twoCountry) || !ValidatorHelpers.IsTextLengthValid(twoCountry))
                            {
                                validationErrors.Add(new ValidationFailure("FBOTINTwoCountry", "Validation failed."));
                            }

                            // Once a second country is given, its TIN is required just like slot
                            // one's. An empty TIN is reported, and the reason checks below still
                            // run.
                            if (string.IsNullOrEmpty(twoTinValue) || !ValidatorHelpers.IsTextLengthValid(twoTinValue))
                                validationErrors.Add(new ValidationFailure("FBOTINTwo", "Validation failed."));

                            // Example: country filled, TIN empty, reason empty gives FBOTINTwo and
                            // FBOTINTwoReason. The explanation is not checked, because an empty
                            // reason never equals UNABLE_TO_OBTAIN_TIN.
                            if (string.IsNullOrEmpty(twoTinValue))
                            {
                                if (string.IsNullOrEmpty(twoReason) || !ValidatorHelpers.IsTextLengthValid(twoReason))
                                    validationErrors.Add(new ValidationFailure("FBOTINTwoReason",
                                        "Validation failed."));

                                // As in slot one, only this exact reason code requires an
                                // explanation for slot two.
                                if (twoReason == "UNABLE_TO_OBTAIN_TIN")
                                {
                                    if (string.IsNullOrEmpty(twoReasonExplanation) ||
                                        !ValidatorHelpers.IsTextLengthValid(twoReasonExplanation))
                                        validationErrors.Add(new ValidationFailure("FBOTINTwoReasonExplanation",
                                            "Validation failed."));
                                }

                            }
                        }

                        // Slot three does not depend on slot two. A filled third country is
                        // checked even when the second country is empty, and a failure in slot two
                        // does not stop slot three being checked.
                        if (!string.IsNullOrEmpty(threeCountry))
                        {
                            if (string.IsNullOrEmpty(threeCountry) || !ValidatorHelpers.IsTextLengthValid(threeCountry))
                            {
                                validationErrors.Add(new ValidationFailure("FBOTINThreeCountry", "Validation failed."));
                            }

                            // A filled third country makes its TIN required, following the same
                            // shape as slot two.
                            if (string.IsNullOrEmpty(threeTinValue) || !ValidatorHelpers.IsTextLengthValid(threeTinValue))
                                validationErrors.Add(new ValidationFailure("FBOTINThree", "Validation failed."));

                            // When the third TIN is empty, both the reason and, for
                            // UNABLE_TO_OBTAIN_TIN, the explanation become required.
                            if (string.IsNullOrEmpty(threeTinValue))
                            {
                                if (string.IsNullOrEmpty(threeReason) || !ValidatorHelpers.IsTextLengthValid(threeReason))
                                    validationErrors.Add(new ValidationFailure("FBOTINThreeReason",
                                        "Validation failed."));

                                if (threeReason == "UNABLE_TO_OBTAIN_TIN")
                                {
                                    if (string.IsNullOrEmpty(threeReasonExplanation) ||
                                        !ValidatorHelpers.IsTextLengthValid(threeReasonExplanation))
                                        validationErrors.Add(new ValidationFailure("FBOTINThreeReasonExplanation",
                                            "Validation failed."));
                                }

                            }
                        }


                        // Slot four repeats the same rules and is checked on its own, so all three
                        // optional slots can add failures in a single call.
                        if (!string.IsNullOrEmpty(fourCountry))
                        {
                            if (string.IsNullOrEmpty(fourCountry) || !ValidatorHelpers.IsTextLengthValid(fourCountry))
                            {
                                validationErrors.Add(new ValidationFailure("FBOTINFourCountry", "Validation failed."));
                            }

                            if (string.IsNullOrEmpty(fourTinValue) || !ValidatorHelpers.IsTextLengthValid(fourTinValue))
                                validationErrors.Add(new ValidationFailure("FBOTINFour", "Validation failed."));

                            // Example: fourth country filled, TIN empty, reason
                            // UNABLE_TO_OBTAIN_TIN, explanation filled gives only FBOTINFour.
                            if (string.IsNullOrEmpty(fourTinValue))
                            {
                                if (string.IsNullOrEmpty(fourReason) || !ValidatorHelpers.IsTextLengthValid(fourReason))
                                    validationErrors.Add(new ValidationFailure("FBOTINFourReason", "Validation failed."));

                                if (fourReason == "UNABLE_TO_OBTAIN_TIN")
                                {
                                    if (string.IsNullOrEmpty(fourReasonExplanation) ||
                                        !ValidatorHelpers.IsTextLengthValid(fourReasonExplanation))
                                        validationErrors.Add(new ValidationFailure("FBOTINFourReasonExplanation",
                                            "Validation failed."));
                                }

                            }
                        }
                    }

                // The relationship to the policyholder sits outside the TIN-confirmed branch. It
                // is therefore required for every first owner with title OTHERS, whatever that
                // flag says.
                if (title == "OTHERS")
                {
                    if (string.IsNullOrEmpty(otherRelationshipToThePolicyholder) ||
                        !ValidatorHelpers.IsTextLengthValid(otherRelationshipToThePolicyholder))
                        validationErrors.Add(new ValidationFailure("FBORelationshipToThePolicyholder",
                            "Validation failed."));
                }
            }

            // The second-owner flag lies outside the first-owner branch. It is therefore required
            // for every entity, whatever the first owner's title and whether or not the first
            // owner passed.
            if (string.IsNullOrEmpty(addSecondBeneficialOwner) ||
                !ValidatorHelpers.IsTextLengthValid(addSecondBeneficialOwner))
                validationErrors.Add(new ValidationFailure("AddSecondBeneficialOwner", "Validation failed."));

            // All checks for the second, third and fourth owners sit inside this branch. A flag
            // other than YES skips all three owners, including the third and fourth add flags.
            if (addSecondBeneficialOwner == "YES")
            {
                // Once the second owner is added, its title is required. As with the first owner,
                // its detail fields depend on that title being OTHERS.
                if (string.IsNullOrEmpty(sBOTitle) || !ValidatorHelpers.IsTextLengthValid(sBOTitle))
                    validationErrors.Add(new ValidationFailure("SBOTitle", "Validation failed."));

                // With any second-owner title other than OTHERS, only SBOTitle is checked for this
                // owner. The third-owner flag is then not required, although its YES test below
                // still runs.
                if (sBOTitle == "OTHERS")
                {
                    if (string.IsNullOrEmpty(sBOOtherTitle) || !ValidatorHelpers.IsTextLengthValid(sBOOtherTitle))
                        validationErrors.Add(new ValidationFailure("SBOOtherTitle", "Validation failed."));

                    // The second owner's surname is required regardless of the first-name flag.
                    if (string.IsNullOrEmpty(sBOOtherSurname) || !ValidatorHelpers.IsTextLengthValid(sBOOtherSurname))
                        validationErrors.Add(new ValidationFailure("SBOOtherSurname", "Validation failed."));

                    // The second owner's first name is checked only when its applicability flag is
                    // false, mirroring the first owner.
                    if (!sBOOtherFirstNameApplicable)
                    {
                        if (string.IsNullOrEmpty(sBOOtherFirstName) ||
                            !ValidatorHelpers.IsTextLengthValid(sBOOtherFirstName))
                            validationErrors.Add(new ValidationFailure("SBOOtherFirstName", "Validation failed."));
                    }

                    // This title test is nested inside the previous one. The address, identity,
                    // TIN, relationship and third-owner-flag checks below therefore run exactly
                    // when the second owner's title is OTHERS.
                    if (sBOTitle == "OTHERS")
                    {
                        // Each address field adds its own failure, so a blank street, postcode and
                        // country give three entries.
                        if (string.IsNullOrEmpty(sBOOtherStreet) || !ValidatorHelpers.IsTextLengthValid(sBOOtherStreet))
                            validationErrors.Add(new ValidationFailure("SBOOtherStreet", "Validation failed."));

                        if (string.IsNullOrEmpty(sBOOtherPostcode) ||
                            !ValidatorHelpers.IsTextLengthValid(sBOOtherPostcode))
                            validationErrors.Add(new ValidationFailure("SBOOtherPostcode",
                                "Validation failed."));

                        if (string.IsNullOrEmpty(sBOOtherCountry) || !ValidatorHelpers.IsTextLengthValid(sBOOtherCountry))
                            validationErrors.Add(new ValidationFailure("SBOOtherCountry", "Validation failed."));

                        // The second owner's birth date is judged only by IsValidDateOfBirth and
                        // gets no emptiness test.
                        if (!ValidatorHelpers.IsValidDateOfBirth(sBOOtherDateOfBirth))
                            validationErrors.Add(new ValidationFailure("SBOOtherDateOfBirth",
                                "Validation failed."));

                        // Birth place, nationality, occupation and passport number are each
                        // required text, reported under their SBO property names.
                        if (string.IsNullOrEmpty(sBOOtherBirthPlace) ||
                            !ValidatorHelpers.IsTextLengthValid(sBOOtherBirthPlace))
                            validationErrors.Add(new ValidationFailure("SBOOtherBirthPlace",
                                "Validation failed."));

                        if (string.IsNullOrEmpty(sBOOtherNationality) ||
                            !ValidatorHelpers.IsTextLengthValid(sBOOtherNationality))
                            validationErrors.Add(new ValidationFailure("SBOOtherNationality",
                                "Validation failed."));

                        if (string.IsNullOrEmpty(sBOOtherOccupation) ||
                            !ValidatorHelpers.IsTextLengthValid(sBOOtherOccupation))
                            validationErrors.Add(new ValidationFailure("SBOOtherOccupation",
                                "Validation failed."));

                        if (string.IsNullOrEmpty(sBOOtherPassportNumber) ||
                            !ValidatorHelpers.IsTextLengthValid(sBOOtherPassportNumber))
                            validationErrors.Add(new ValidationFailure("SBOOtherPassportNumber",
                                "Validation failed."));

                        // TIN slot one is required for an OTHERS second owner, independent of the
                        // TIN-confirmed flag.
                        if (string.IsNullOrEmpty(sBOOneCountry) || !ValidatorHelpers.IsTextLengthValid(sBOOneCountry))
                            validationErrors.Add(new ValidationFailure("SBOTINOneCountry", "Validation failed."));

                        // An empty second-owner TIN is reported here, and the block below then
                        // also requires a reason.
                        if (string.IsNullOrEmpty(sBOOneTinValue) || !ValidatorHelpers.IsTextLengthValid(sBOOneTinValue))
                            validationErrors.Add(new ValidationFailure("SBOTINOne", "Validation failed."));

                        // Reason checks run only when the TIN is empty. A TIN that is present but
                        // rejected by the length rule skips them.
                        if (string.IsNullOrEmpty(sBOOneTinValue))
                        {
                            if (string.IsNullOrEmpty(sBOOneReason) || !ValidatorHelpers.IsTextLengthValid(sBOOneReason))
                                validationErrors.Add(new ValidationFailure("SBOTINOneReason",
                                    "Validation failed."));

                            // Example: empty TIN, reason UNABLE_TO_OBTAIN_TIN and an empty
                            // explanation gives SBOTINOne and SBOTINOneReasonExplanation.
                            if (sBOOneReason == "UNABLE_TO_OBTAIN_TIN")
                            {
                                if (string.IsNullOrEmpty(sBOOneReasonExplanation) ||
                                    !ValidatorHelpers.IsTextLengthValid(sBOOneReasonExplanation))
                                    validationErrors.Add(new ValidationFailure("SBOTINOneReasonExplanation",
                                        "Validation failed."));
                            }
                        }

                        // When the second owner's TIN-confirmed flag is true, slots two to four
                        // are not examined at all.
                        if (!sBOIsTinConfirmed)
                        {
                            // Slot two is checked only when its country is non-empty. An empty
                            // country silently skips the slot's TIN and reason.
                            if (!string.IsNullOrEmpty(sBOTwoCountry))
                            {
                                // The country is already known to be non-empty here, so only the
                                // length rule can fail.
                                if (string.IsNullOrEmpty(sBOTwoCountry) ||
                                    !ValidatorHelpers.IsTextLengthValid(sBOTwoCountry))
                                {
                                    validationErrors.Add(new ValidationFailure("SBOTINTwoCountry",
                                        "Validation failed."));
                                }

                                if (string.IsNullOrEmpty(sBOTwoTinValue) ||
                                    !ValidatorHelpers.IsTextLengthValid(sBOTwoTinValue))
                                    validationErrors.Add(new ValidationFailure("SBOTINTwo",
                                        "Validation failed."));

                                // With an empty TIN in slot two, the reason is required. The
                                // explanation is needed only for UNABLE_TO_OBTAIN_TIN.
                                if (string.IsNullOrEmpty(sBOTwoTinValue))
                                {
                                    if (string.IsNullOrEmpty(sBOTwoReason) ||
                                        !ValidatorHelpers.IsTextLengthValid(sBOTwoReason))
                                        validationErrors.Add(new ValidationFailure("SBOTINTwoReason",
                                            "Validation failed."));

                                    if (sBOTwoReason == "UNABLE_TO_OBTAIN_TIN")
                                    {
                                        if (string.IsNullOrEmpty(sBOTwoReasonExplanation) ||
                                            !ValidatorHelpers.IsTextLengthValid(sBOTwoReasonExplanation))
                                            validationErrors.Add(new ValidationFailure("SBOTINTwoReasonExplanation",
                                                "Validation failed."));
                                    }

                                }
                            }

                            // Slot three is guarded by its own country and checked regardless of
                            // slot two's outcome.
                            if (!string.IsNullOrEmpty(sBOThreeCountry))
                            {
                                if (string.IsNullOrEmpty(sBOThreeCountry) ||
                                    !ValidatorHelpers.IsTextLengthValid(sBOThreeCountry))
                                {
                                    validationErrors.Add(new ValidationFailure("SBOTINThreeCountry",
                                        "Validation failed."));
                                }

                                if (string.IsNullOrEmpty(sBOThreeTinValue) ||
                                    !ValidatorHelpers.IsTextLengthValid(sBOThreeTinValue))
                                    validationErrors.Add(new ValidationFailure("SBOTINThree",
                                        "Validation failed."));

                                // Example: third country filled, TIN empty, reason filled with a
                                // code other than UNABLE_TO_OBTAIN_TIN gives only SBOTINThree.
                                if (string.IsNullOrEmpty(sBOThreeTinValue))
                                {
                                    if (string.IsNullOrEmpty(sBOThreeReason) ||
                                        !ValidatorHelpers.IsTextLengthValid(sBOThreeReason))
                                        validationErrors.Add(new ValidationFailure("SBOTINThreeReason",
                                            "Validation failed."));


                                    if (sBOThreeReason == "UNABLE_TO_OBTAIN_TIN")
                                    {
                                        if (string.IsNullOrEmpty(sBOThreeReasonExplanation) ||
                                            !ValidatorHelpers.IsTextLengthValid(sBOThreeReasonExplanation))
                                            validationErrors.Add(new ValidationFailure("SBOTINThreeReasonExplanation",
                                                "Validation failed."));
                                    }

                                }
                            }


                            // Slot four repeats the same country-gated rules for the second owner.
                            if (!string.IsNullOrEmpty(sBOFourCountry))
                            {
                                if (string.IsNullOrEmpty(sBOFourCountry) ||
                                    !ValidatorHelpers.IsTextLengthValid(sBOFourCountry))
                                {
                                    validationErrors.Add(new ValidationFailure("SBOTINFourCountry",
                                        "Validation failed."));
                                }

                                if (string.IsNullOrEmpty(sBOFourTinValue) ||
                                    !ValidatorHelpers.IsTextLengthValid(sBOFourTinValue))
                                    validationErrors.Add(new ValidationFailure("SBOTINFour",
                                        "Validation failed."));


                                // Reason and explanation rules for slot four match the other
                                // slots, keyed by the SBOTINFour property names.
                                if (string.IsNullOrEmpty(sBOFourTinValue))
                                {
                                    if (string.IsNullOrEmpty(sBOFourReason) ||
                                        !ValidatorHelpers.IsTextLengthValid(sBOFourReason))
                                        validationErrors.Add(new ValidationFailure("SBOTINFourReason",
                                            "Validation failed."));


                                    if (sBOFourReason == "UNABLE_TO_OBTAIN_TIN")
                                    {
                                        if (string.IsNullOrEmpty(sBOFourReasonExplanation) ||
                                            !ValidatorHelpers.IsTextLengthValid(sBOFourReasonExplanation))
                                            validationErrors.Add(new ValidationFailure("SBOTINFourReasonExplanation",
                                                "Validation failed."));
                                    }

                                }
                            }
                        }

                        // The second owner's relationship check sits outside the TIN-confirmed
                        // branch, so it applies to every OTHERS second owner.
                        if (string.IsNullOrEmpty(sBORelationshipToThePolicyholder) ||
                            !ValidatorHelpers.IsTextLengthValid(sBORelationshipToThePolicyholder))
                            validationErrors.Add(new ValidationFailure("SBORelationshipToThePolicyholder",
                                "Validation failed."));


                        // The third-owner flag is required only when the second owner's title is
                        // OTHERS. If the second owner has another title and this flag is blank, no
                        // failure is added for it.
                        if (string.IsNullOrEmpty(addThirdBeneficialOwner) ||
                            !ValidatorHelpers.IsTextLengthValid(addThirdBeneficialOwner))
                            validationErrors.Add(new ValidationFailure("AddThirdBeneficialOwner",
                                "Validation failed."));


                    }
                }

                    // This test runs for any added second owner, whether or not that owner's title
                    // was OTHERS. Only the exact value YES enables the third-owner checks.
                    if (addThirdBeneficialOwner == "YES")
                    {
                        // Once a third owner is added, its title is required. A blank title fails
                        // here and, since null never equals OTHERS, skips the detail checks.
                        if (string.IsNullOrEmpty(tBOTitle) || !ValidatorHelpers.IsTextLengthValid(tBOTitle))
                            validationErrors.Add(new ValidationFailure("TBOTitle", "Validation failed."));

                        // Detail fields of the third owner are required only for the title OTHERS.
                        // With any other title, only TBOTitle and the fourth-owner flag are
                        // checked for this level.
                        if (tBOTitle == "OTHERS")
                        {
                            if (string.IsNullOrEmpty(tBOOtherTitle) || !ValidatorHelpers.IsTextLengthValid(tBOOtherTitle))
                                validationErrors.Add(new ValidationFailure("TBOOtherTitle",
                                    "Validation failed."));

                            // The surname is required whatever the first-name flag holds.
                            if (string.IsNullOrEmpty(tBOOtherSurname) ||
                                !ValidatorHelpers.IsTextLengthValid(tBOOtherSurname))
                                validationErrors.Add(new ValidationFailure("TBOOtherSurname",
                                    "Validation failed."));

                            // The third owner's first name is exempt when its applicability flag
                            // is true.
                            if (!tBOOtherFirstNameApplicable)
                            {
                                if (string.IsNullOrEmpty(tBOOtherFirstName) ||
                                    !ValidatorHelpers.IsTextLengthValid(tBOOtherFirstName))
                                    validationErrors.Add(new ValidationFailure("TBOOtherFirstName",
                                        "Validation failed."));
                            }

                            // Street, postcode and country are required and reported separately
                            // under TBO property names.
                            if (string.IsNullOrEmpty(tBOOtherStreet) || !ValidatorHelpers.IsTextLengthValid(tBOOtherStreet))
                                validationErrors.Add(new ValidationFailure("TBOOtherStreet",
                                    "Validation failed."));

                            if (string.IsNullOrEmpty(tBOOtherPostcode) ||
                                !ValidatorHelpers.IsTextLengthValid(tBOOtherPostcode))
                                validationErrors.Add(new ValidationFailure("TBOOtherPostcode",
                                    "Validation failed."));

                            if (string.IsNullOrEmpty(tBOOtherCountry) ||
                                !ValidatorHelpers.IsTextLengthValid(tBOOtherCountry))
                                validationErrors.Add(new ValidationFailure("TBOOtherCountry",
                                    "Validation failed."));

                            // The third owner's birth date depends only on IsValidDateOfBirth.
                            if (!ValidatorHelpers.IsValidDateOfBirth(tBOOtherDateOfBirth))
                                validationErrors.Add(new ValidationFailure("TBOOtherDateOfBirth",
                                    "Validation failed."));

                            // Birth place, nationality, occupation and passport number each add
                            // their own failure when empty or rejected by the length rule.
                            if (string.IsNullOrEmpty(tBOOtherBirthPlace) ||
                                !ValidatorHelpers.IsTextLengthValid(tBOOtherBirthPlace))
                                validationErrors.Add(new ValidationFailure("TBOOtherBirthPlace",
                                    "Validation failed."));

                            if (string.IsNullOrEmpty(tBOOtherNationality) ||
                                !ValidatorHelpers.IsTextLengthValid(tBOOtherNationality))
                                validationErrors.Add(new ValidationFailure("TBOOtherNationality",
                                    "Validation failed."));

                            if (string.IsNullOrEmpty(tBOOtherOccupation) ||
                                !ValidatorHelpers.IsTextLengthValid(tBOOtherOccupation))
                                validationErrors.Add(new ValidationFailure("TBOOtherOccupation",
                                    "Validation failed."));

                            if (string.IsNullOrEmpty(tBOOtherPassportNumber) ||
                                !ValidatorHelpers.IsTextLengthValid(tBOOtherPassportNumber))
                                validationErrors.Add(new ValidationFailure("TBOOtherPassportNumber",
                                    "Validation failed."));

                            // TIN slot one is required for an OTHERS third owner, whatever the
                            // TIN-confirmed flag says.
                            if (string.IsNullOrEmpty(tBOOneCountry) || !ValidatorHelpers.IsTextLengthValid(tBOOneCountry))
                                validationErrors.Add(new ValidationFailure("TBOTINOneCountry",
                                    "Validation failed."));

                            // An empty TIN fails here in addition to the reason rule that follows.
                            if (string.IsNullOrEmpty(tBOOneTinValue) ||
                                !ValidatorHelpers.IsTextLengthValid(tBOOneTinValue))
                                validationErrors.Add(new ValidationFailure("TBOTINOne",
                                    "Validation failed."));

                            // The reason rule here is one combined condition. It fails only when
                            // the TIN is empty and the reason is empty or too long, which gives
                            // the same outcome as the nested form used for the other owners.
                            if (string.IsNullOrEmpty(tBOOneTinValue) && (string.IsNullOrEmpty(tBOOneReason) || !ValidatorHelpers.IsTextLengthValid(tBOOneReason)))
                                validationErrors.Add(new ValidationFailure("TBOTINOneReason", "Validation failed."));


                            // This separate block only handles the explanation. With an empty TIN
                            // and reason UNABLE_TO_OBTAIN_TIN, the explanation must pass the
                            // required-text rule.
                            if (string.IsNullOrEmpty(tBOOneTinValue))
                            {
                                if (tBOOneReason == "UNABLE_TO_OBTAIN_TIN")
                                {
                                    if (string.IsNullOrEmpty(tBOOneReasonExplanation) ||
                                        !ValidatorHelpers.IsTextLengthValid(tBOOneReasonExplanation))
                                        validationErrors.Add(new ValidationFailure("TBOTINOneReasonExplanation",
                                            "Validation failed."));
                                }
                            }

                            // A true TIN-confirmed flag for the third owner skips slots two to
                            // four entirely.
                            if (!tBOIsTinConfirmed)
                            {
                                // Slot two applies only when its country is filled in. Inside the
                                // guard, only the length rule can fail for the country.
                                if (!string.IsNullOrEmpty(tBOTwoCountry))
                                {
                                    if (string.IsNullOrEmpty(tBOTwoCountry) ||
                                        !ValidatorHelpers.IsTextLengthValid(tBOTwoCountry))
                                        validationErrors.Add(new ValidationFailure("TBOTINTwoCountry",
                                            "Validation failed."));

                                    if (string.IsNullOrEmpty(tBOTwoTinValue) ||
                                        !ValidatorHelpers.IsTextLengthValid(tBOTwoTinValue))
                                        validationErrors.Add(new ValidationFailure("TBOTINTwo",
                                            "Validation failed."));

                                    // Example: country filled, TIN empty, reason empty gives
                                    // TBOTINTwo and TBOTINTwoReason, and no explanation check.
                                    if (string.IsNullOrEmpty(tBOTwoTinValue))
                                    {
                                        if (string.IsNullOrEmpty(tBOTwoReason) ||
                                            !ValidatorHelpers.IsTextLengthValid(tBOTwoReason))
                                            validationErrors.Add(new ValidationFailure("TBOTINTwoReason",
                                                "Validation failed."));


                                        if (tBOTwoReason == "UNABLE_TO_OBTAIN_TIN")
                                        {
                                            if (string.IsNullOrEmpty(tBOTwoReasonExplanation) ||
                                                !ValidatorHelpers.IsTextLengthValid(tBOTwoReasonExplanation))
                                                validationErrors.Add(new ValidationFailure("TBOTINTwoReasonExplanation",
                                                    "Validation failed."));
                                        }

                                    }
                                }

                                // Slot three is gated by its own country, independent of slot two.
                                if (!string.IsNullOrEmpty(tBOThreeCountry))
                                {
                                    if (string.IsNullOrEmpty(tBOThreeCountry) ||
                                        !ValidatorHelpers.IsTextLengthValid(tBOThreeCountry))
                                        validationErrors.Add(new ValidationFailure("TBOTINThreeCountry",
                                            "Validation failed."));

                                    if (string.IsNullOrEmpty(tBOThreeTinValue) ||
                                        !ValidatorHelpers.IsTextLengthValid(tBOThreeTinValue))
                                        validationErrors.Add(new ValidationFailure("TBOTINThree",
                                            "Validation failed."));


                                    if (string.IsNullOrEmpty(tBOThreeTinValue))
                                    {
                                        if (string.IsNullOrEmpty(tBOThreeReason) ||
                                            !ValidatorHelpers.IsTextLengthValid(tBOThreeReason))
                                            validationErrors.Add(new ValidationFailure("TBOTINThreeReason",
                                                "Validation failed."));


                                        if (tBOThreeReason == "UNABLE_TO_OBTAIN_TIN")
                                        {
                                            if (string.IsNullOrEmpty(tBOThreeReasonExplanation) ||
                                                !ValidatorHelpers.IsTextLengthValid(tBOThreeReasonExplanation))
                                                validationErrors.Add(new ValidationFailure("TBOTINThreeReasonExplanation",
                                                    "Validation failed."));
                                        }

                                    }
                                }


                                // Slot four follows the same rules, so up to three optional slots
                                // may report failures together.
                                if (!string.IsNullOrEmpty(tBOFourCountry))
                                {
                                    if (string.IsNullOrEmpty(tBOFourCountry) ||
                                        !ValidatorHelpers.IsTextLengthValid(tBOFourCountry))
                                        validationErrors.Add(new ValidationFailure("TBOTINFourCountry",
                                            "Validation failed."));

                                    if (string.IsNullOrEmpty(tBOFourTinValue) ||
                                        !ValidatorHelpers.IsTextLengthValid(tBOFourTinValue))
                                        validationErrors.Add(new ValidationFailure("TBOTINFour",
                                            "Validation failed."));


                                    if (string.IsNullOrEmpty(tBOFourTinValue))
                                    {
                                        if (string.IsNullOrEmpty(tBOFourReason) ||
                                            !ValidatorHelpers.IsTextLengthValid(tBOFourReason))
                                            validationErrors.Add(new ValidationFailure("TBOTINFourReason",
                                                "Validation failed."));


                                        if (tBOFourReason == "UNABLE_TO_OBTAIN_TIN")
                                        {
                                            if (string.IsNullOrEmpty(tBOFourReasonExplanation) ||
                                                !ValidatorHelpers.IsTextLengthValid(tBOFourReasonExplanation))
                                                validationErrors.Add(new ValidationFailure("TBOTINFourReasonExplanation",
                                                    "Validation failed."));
                                        }

                                    }
                                }
                            }

                            // The relationship check lies outside the TIN-confirmed branch, so it
                            // is required for any third owner with title OTHERS.
                            if (string.IsNullOrEmpty(tBORelationshipToThePolicyholder) ||
                                !ValidatorHelpers.IsTextLengthValid(tBORelationshipToThePolicyholder))
                                validationErrors.Add(new ValidationFailure("TBORelationshipToThePolicyholder",
                                    "Validation failed."));
                        }

                        // Unlike the third-owner flag, the fourth-owner flag sits outside the
                        // title branch. It is required for every added third owner, whatever that
                        // owner's title.
                        if (string.IsNullOrEmpty(addForthBeneficialOwner) ||
                            !ValidatorHelpers.IsTextLengthValid(addForthBeneficialOwner))
                            validationErrors.Add(new ValidationFailure("AddForthBeneficialOwner",
                                "Validation failed."));


                        // The fourth owner is reachable only when both the second-owner and
                        // third-owner flags equal YES exactly.
                        if (addForthBeneficialOwner == "YES")
                        {
                            // The fourth owner's title is reported under FrthBOTitle. Its local
                            // fBOTitle is unrelated to the first owner's FBOTitle key.
                            if (string.IsNullOrEmpty(fBOTitle) || !ValidatorHelpers.IsTextLengthValid(fBOTitle))
                                validationErrors.Add(new ValidationFailure("FrthBOTitle", "Validation failed."));

                            // The fourth owner's details are required only for the title OTHERS.
                            // Any other title ends validation after the title check.
                            if (fBOTitle == "OTHERS")
                            {
                                if (string.IsNullOrEmpty(fBOOtherTitle) ||
                                    !ValidatorHelpers.IsTextLengthValid(fBOOtherTitle))
                                    validationErrors.Add(new ValidationFailure("FrthBOOtherTitle",
                                        "Validation failed."));

                                // The surname is required regardless of the first-name flag.
                                if (string.IsNullOrEmpty(fBOOtherSurname) ||
                                    !ValidatorHelpers.IsTextLengthValid(fBOOtherSurname))
                                    validationErrors.Add(new ValidationFailure("FrthBOOtherSurname",
                                        "Validation failed."));

                                // The fourth owner's first name is checked only when its
                                // applicability flag is false.
                                if (!fBOOtherFirstNameApplicable)
                                {
                                    if (string.IsNullOrEmpty(fBOOtherFirstName) ||
                                        !ValidatorHelpers.IsTextLengthValid(fBOOtherFirstName))
                                        validationErrors.Add(new ValidationFailure("FrthBOOtherFirstName",
                                            "Validation failed."));
                                }

                                // Street, postcode and country each add their own FrthBO failure
                                // when empty or too long.
                                if (string.IsNullOrEmpty(fBOOtherStreet) ||
                                    !ValidatorHelpers.IsTextLengthValid(fBOOtherStreet))
                                    validationErrors.Add(new ValidationFailure("FrthBOOtherStreet",
                                        "Validation failed."));

                                if (string.IsNullOrEmpty(fBOOtherPostcode) ||
                                    !ValidatorHelpers.IsTextLengthValid(fBOOtherPostcode))
                                    validationErrors.Add(new ValidationFailure("FrthBOOtherPostcode",
                                        "Validation failed."));

                                if (string.IsNullOrEmpty(fBOOtherCountry) ||
                                    !ValidatorHelpers.IsTextLengthValid(fBOOtherCountry))
                                    validationErrors.Add(new ValidationFailure("FrthBOOtherCountry",
                                        "Validation failed."));

                                // The birth date relies only on IsValidDateOfBirth; there is no
                                // emptiness test.
                                if (!ValidatorHelpers.IsValidDateOfBirth(fBOOtherDateOfBirth))
                                    validationErrors.Add(new ValidationFailure("FrthBOOtherDateOfBirth",
                                        "Validation failed."));

                                // Birth place, nationality, occupation and passport number are
                                // required text for an OTHERS fourth owner.
                                if (string.IsNullOrEmpty(fBOOtherBirthPlace) ||
                                    !ValidatorHelpers.IsTextLengthValid(fBOOtherBirthPlace))
                                    validationErrors.Add(new ValidationFailure("FrthBOOtherBirthPlace",
                                        "Validation failed."));

                                if (string.IsNullOrEmpty(fBOOtherNationality) ||
                                    !ValidatorHelpers.IsTextLengthValid(fBOOtherNationality))
                                    validationErrors.Add(new ValidationFailure("FrthBOOtherNationality",
                                        "Validation failed."));

                                if (string.IsNullOrEmpty(fBOOtherOccupation) ||
                                    !ValidatorHelpers.IsTextLengthValid(fBOOtherOccupation))
                                    validationErrors.Add(new ValidationFailure("FrthBOOtherOccupation",
                                        "Validation failed."));

                                if (string.IsNullOrEmpty(fBOOtherPassportNumber) ||
                                    !ValidatorHelpers.IsTextLengthValid(fBOOtherPassportNumber))
                                    validationErrors.Add(new ValidationFailure("FrthBOOtherPassportNumber",
                                        "Validation failed."));

                                // TIN slot one is required for an OTHERS fourth owner and does not
                                // depend on the TIN-confirmed flag.
                                if (string.IsNullOrEmpty(fBOOneCountry) ||
                                    !ValidatorHelpers.IsTextLengthValid(fBOOneCountry))
                                    validationErrors.Add(new ValidationFailure("FrthBOTINOneCountry",
                                        "Validation failed."));

                                // An empty TIN fails here, and the reason checks below then run as
                                // well.
                                if (string.IsNullOrEmpty(fBOOneTinValue) ||
                                    !ValidatorHelpers.IsTextLengthValid(fBOOneTinValue))
                                    validationErrors.Add(new ValidationFailure("FrthBOTINOne",
                                        "Validation failed."));

                                // A reason is needed only when the TIN is empty. A too-long TIN
                                // skips the reason and explanation checks.
                                if (string.IsNullOrEmpty(fBOOneTinValue))
                                {
                                    if (string.IsNullOrEmpty(fBOOneReason) ||
                                        !ValidatorHelpers.IsTextLengthValid(fBOOneReason))
                                        validationErrors.Add(new ValidationFailure("FrthBOTINOneReason",
                                            "Validation failed."));

                                    // Example: empty TIN, reason UNABLE_TO_OBTAIN_TIN, explanation
                                    // filled and of valid length gives only FrthBOTINOne.
                                    if (fBOOneReason == "UNABLE_TO_OBTAIN_TIN")
                                    {
                                        if (string.IsNullOrEmpty(fBOOneReasonExplanation) ||
                                            !ValidatorHelpers.IsTextLengthValid(fBOOneReasonExplanation))
                                            validationErrors.Add(new ValidationFailure("FrthBOTINOneReasonExplanation",
                                                "Validation failed."));
                                    }
                                }

                                // When the fourth owner's TIN-confirmed flag is true, slots two to
                                // four are not checked.
                                if (!fBOIsTinConfirmed)
                                {
                                    // Slot two is validated only when its country is non-empty,
                                    // and inside the guard only the length rule can fail for the
                                    // country.
                                    if (!string.IsNullOrEmpty(fBOTwoCountry))
                                    {
                                        if (string.IsNullOrEmpty(fBOTwoCountry) ||
                                            !ValidatorHelpers.IsTextLengthValid(fBOTwoCountry))
                                            validationErrors.Add(new ValidationFailure("FrthBOTINTwoCountry",
                                                "Validation failed."));

                                        if (string.IsNullOrEmpty(fBOTwoTinValue) ||
                                            !ValidatorHelpers.IsTextLengthValid(fBOTwoTinValue))
                                            validationErrors.Add(new ValidationFailure("FrthBOTINTwo",
                                                "Validation failed."));

                                        // With an empty slot-two TIN, the reason becomes required,
                                        // and for UNABLE_TO_OBTAIN_TIN so does the explanation.
                                        if (string.IsNullOrEmpty(fBOTwoTinValue))
                                        {
                                            if (string.IsNullOrEmpty(fBOTwoReason) ||
                                                !ValidatorHelpers.IsTextLengthValid(fBOTwoReason))
                                                validationErrors.Add(new ValidationFailure("FrthBOTINTwoReason",
                                                    "Validation failed."));


                                            if (fBOTwoReason == "UNABLE_TO_OBTAIN_TIN")
                                            {
                                                if (string.IsNullOrEmpty(fBOTwoReasonExplanation) ||
                                                    !ValidatorHelpers.IsTextLengthValid(fBOTwoReasonExplanation))
                                                    validationErrors.Add(new ValidationFailure("FrthBOTINTwoReasonExplanation",
                                                        "Validation failed."));
                                            }

                                        }
                                    }

                                    // Slot three is checked on its own country guard, whatever
                                    // slot two contains.
                                    if (!string.IsNullOrEmpty(fBOThreeCountry))
                                    {
                                        if (string.IsNullOrEmpty(fBOThreeCountry) ||
                                            !ValidatorHelpers.IsTextLengthValid(fBOThreeCountry))
                                            validationErrors.Add(new ValidationFailure("FrthBOTINThreeCountry",
                                                "Validation failed."));

                                        if (string.IsNullOrEmpty(fBOThreeTinValue) ||
                                            !ValidatorHelpers.IsTextLengthValid(fBOThreeTinValue))
                                            validationErrors.Add(new ValidationFailure("FrthBOTINThree",
                                                "Validation failed."));

                                        if (string.IsNullOrEmpty(fBOThreeTinValue))
                                        {
                                            if (string.IsNullOrEmpty(fBOThreeReason) ||
                                                !ValidatorHelpers.IsTextLengthValid(fBOThreeReason))
                                                validationErrors.Add(new ValidationFailure("FrthBOTINThreeReason",
                                                    "Validation failed."));


                                            if (fBOThreeReason == "UNABLE_TO_OBTAIN_TIN")
                                            {
                                                if (string.IsNullOrEmpty(fBOThreeReasonExplanation) ||
                                                    !ValidatorHelpers.IsTextLengthValid(fBOThreeReasonExplanation))
                                                    validationErrors.Add(new ValidationFailure("FrthBOTINThreeReasonExplanation",
                                                        "Validation failed."));
                                            }

                                        }
                                    }


                                    // Slot four uses the same country-gated rules and is the last
                                    // TIN check for any owner.
                                    if (!string.IsNullOrEmpty(fBOFourCountry))
                                    {
                                        if (string.IsNullOrEmpty(fBOFourCountry) ||
                                            !ValidatorHelpers.IsTextLengthValid(fBOFourCountry))
                                            validationErrors.Add(new ValidationFailure("FrthBOTINFourCountry",
                                                "Validation failed."));

                                        if (string.IsNullOrEmpty(fBOFourTinValue) ||
                                            !ValidatorHelpers.IsTextLengthValid(fBOFourTinValue))
                                            validationErrors.Add(new ValidationFailure("FrthBOTINFour",
                                                "Validation failed."));

                                        if (string.IsNullOrEmpty(fBOFourTinValue))
                                        {
                                            if (string.IsNullOrEmpty(fBOFourReason) ||
                                                !ValidatorHelpers.IsTextLengthValid(fBOFourReason))
                                                validationErrors.Add(new ValidationFailure("FrthBOTINFourReason",
                                                    "Validation failed."));


                                            if (fBOFourReason == "UNABLE_TO_OBTAIN_TIN")
                                            {
                                                if (string.IsNullOrEmpty(fBOFourReasonExplanation) ||
                                                    !ValidatorHelpers.IsTextLengthValid(fBOFourReasonExplanation))
                                                    validationErrors.Add(new ValidationFailure("FrthBOTINFourReasonExplanation",
                                                        "Validation failed."));
                                            }

                                        }
                                    }
                                }

                                // The fourth owner's relationship check is outside the
                                // TIN-confirmed branch, so every OTHERS fourth owner must supply
                                // it.
                                if (string.IsNullOrEmpty(fBORelationshipToThePolicyholder) ||
                                    !ValidatorHelpers.IsTextLengthValid(fBORelationshipToThePolicyholder))
                                    validationErrors.Add(new ValidationFailure("FrthBORelationshipToThePolicyholder",
                                        "Validation failed."));


                            }
                        }
                    }

            }
            // Wraps the collected list in a FluentValidation ValidationResult. Its IsValid is true
            // only when no failure was added. Because every failure uses the same message, callers
            // must read each failure's property name to find the field.
            return new ValidationResult(validationErrors);
            #endregion
        }
    }
}
