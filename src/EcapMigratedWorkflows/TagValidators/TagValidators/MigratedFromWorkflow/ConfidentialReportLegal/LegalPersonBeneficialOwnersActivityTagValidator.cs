/*
 * Validates the beneficial-owner step for a legal person. The first owner's date of birth is
 * always required. The second owner's date is required only when AddSecondBeneficialOwner is
 * "YES", but any filled value is still checked. Relationship texts are length-checked when filled.
 * Each owner's participation value is checked as a positive integer or as a 0 to 100 percentage,
 * depending on the matching ParticipationOrPercentage selector. All failures are collected and
 * returned in one result.
 */
namespace TagValidators.MigratedFromWorkflow.ConfidentialReportLegal
{
    using System;
    using System.Collections.Generic;
    using FluentValidation.Results;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using Dalsalix.Ecap.Entity;
    using Dalsalix.Ecap.SDK.RequestResponse;
    using Dalsalix.Ecap.TagValidator;
    using SimpleLogger.Contracts;

    public class LegalPersonBeneficialOwnersActivityTagValidator : ITagSpecificValidator
    {
        private readonly string[] textRequiredFieldsForFirstBenificial = {
        };

        private readonly string[] textRequiredFieldsForSecondBenificial = {
        };

        /// <summary>
        /// Optional relationship texts for both owners. Only filled values are length-checked.
        /// </summary>
        private readonly string[] textFields = {
            "FirstBeneficialOwnerRelationshipToThePolicyHolder",
            "SecondBeneficialOwnerRelationshipToThePolicyHolder"
        };

        /// <summary>
        /// Date of birth for each owner, handled by the loop with a special case for the second
        /// owner.
        /// </summary>
        private readonly string[] dateFields = {
            "FirstBeneficialOwnerDateOfBirth",
            "SecondBeneficialOwnerDateOfBirth"
        };

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            var validationErrors = new List<ValidationFailure>();

            foreach (var txtField in this.textRequiredFieldsForFirstBenificial)
            {
                var txtFieldValue = JsonHelpers.GetValue<string>(entity, txtField);

                if (string.IsNullOrEmpty(txtFieldValue))
                {
                    validationErrors.Add(new ValidationFailure(txtField, $"{txtField} is required"));
                }
                else
                {
                  if (!ValidatorHelpers.IsTextLengthValid(txtFieldValue))
                  {
                     validationErrors.Add(new ValidationFailure(txtField, "Maximum character exceeded."));
                  }
                }
            }

            // Read once and used twice: for the second owner's required group and for the second
            // owner's date rule. The comparison is exact and case-sensitive.
            var addSecondBeneficialOwner = JsonHelpers.GetValue<string>(entity, "AddSecondBeneficialOwner");

            if (addSecondBeneficialOwner == "YES")
            {
              foreach (string txtField in textRequiredFieldsForSecondBenificial)
              {
                var txtFieldValue = JsonHelpers.GetValue<string>(entity, txtField);
                if (string.IsNullOrEmpty(txtFieldValue))
                {
                  validationErrors.Add(new ValidationFailure(txtField, $"{txtField} is required"));
                }
                else
                {
                  if (!ValidatorHelpers.IsTextLengthValid(txtFieldValue))
                  {
                    validationErrors.Add(new ValidationFailure(txtField, "Maximum character exceeded."));
                  }
                }
              }
            }

            foreach (var txtField in this.textFields)
            {
                var txtFieldValue = JsonHelpers.GetValue<string>(entity, txtField);
                if (!string.IsNullOrEmpty(txtFieldValue))
                {
                    if (!ValidatorHelpers.IsTextLengthValid(txtFieldValue))
                    {
                        validationErrors.Add(new ValidationFailure(txtField, "Maximum character exceeded."));
                    }
                }
            }

            foreach (var dateField in this.dateFields)
            {
                var dateFieldValue = JsonHelpers.GetValue<string>(entity, dateField);
                // Skips only an empty second-owner date when no second owner was added. For
                // example, with AddSecondBeneficialOwner "NO" and the date empty, nothing is
                // reported. With "NO" and a filled date, the date is still parsed and checked for
                // the future.
                if (string.IsNullOrEmpty(dateFieldValue) && addSecondBeneficialOwner != "YES" && dateField == "SecondBeneficialOwnerDateOfBirth")
                {
                    continue;
                }
                // Reached by an empty first-owner date, or an empty second-owner date when a
                // second owner was added. Both cases report "This field is required."
                if (string.IsNullOrEmpty(dateFieldValue))
                {
                    validationErrors.Add(new ValidationFailure(dateField, "This field is required."));
                }
                else
                {
                    DateTime date;
                    // DateTime.TryParse follows the current culture, so the accepted day and month
                    // order depends on the server settings.
                    if (!DateTime.TryParse(dateFieldValue, out date))
                    {
                        validationErrors.Add(new ValidationFailure(dateField, "Invalid."));
                    }
                    else if (date.Date > DateTime.Today)
                    {
                        // Only the date part is compared, so a birth date equal to today passes.
                        validationErrors.Add(new ValidationFailure(dateField, "Date should not be future date."));
                    }
                }
            }

            // The value is checked only when filled. How it is checked depends on the selector
            // read next.
            var firstBeneficialOwnerParticipationPercentage = JsonHelpers.GetValue<string>(entity, "FirstBeneficialOwnerParticipationPercentage");
            if (!string.IsNullOrEmpty(firstBeneficialOwnerParticipationPercentage))
            {
              var firstBeneficialOwnerParticipationOrPercentage = JsonHelpers.GetValue<string>(entity, "FirstBeneficialOwnerParticipationOrPercentage");
              // "PARTICIPATION" treats the value as a count: it must fit the digit limit and pass
              // the positive-integer check. Both failures can be reported together.
              if (firstBeneficialOwnerParticipationOrPercentage == "PARTICIPATION")
              {
                if (!ValidatorHelpers.IsNumberLengthValid(firstBeneficialOwnerParticipationPercentage)) {
                    validationErrors.Add(new ValidationFailure("FirstBeneficialOwnerParticipationPercentage", "Maximum number exceeded."));
                }
                if(!ValidatorHelpers.IsPositiveIntValue(firstBeneficialOwnerParticipationPercentage))
                {
                    validationErrors.Add(new ValidationFailure("FirstBeneficialOwnerParticipationPercentage", "Invalid"));
                }
              }

              // "PERCENT" treats the value as a percentage: it must fit the digit limit and lie
              // between 0 and 100. For any other selector value, including an empty one, the
              // filled value is not checked at all.
              if (firstBeneficialOwnerParticipationOrPercentage == "PERCENT")
              {
                if (!ValidatorHelpers.IsNumberLengthValid(firstBeneficialOwnerParticipationPercentage))
                {
                  validationErrors.Add(new ValidationFailure("FirstBeneficialOwnerParticipationPercentage", "Maximum number exceeded."));
                }
                if (!ValidatorHelpers.IsPercentValue(firstBeneficialOwnerParticipationPercentage))
                {
                  validationErrors.Add(new ValidationFailure("FirstBeneficialOwnerParticipationPercentage", "Percentage should be 0 to 100."));
                }
              }
            }

            // Same rules as for the first owner, driven by the second owner's own selector. This
            // check does not depend on AddSecondBeneficialOwner, so a filled value is validated
            // even when no second owner was added.
            var secondBeneficialOwnerParticipationPercentage = JsonHelpers.GetValue<string>(entity, "SecondBeneficialOwnerParticipationPercentage");

            if (!string.IsNullOrEmpty(secondBeneficialOwnerParticipationPercentage))
            {
              var secondBeneficialOwnerParticipationOrPercentage = JsonHelpers.GetValue<string>(entity, "SecondBeneficialOwnerParticipationOrPercentage");
              if (secondBeneficialOwnerParticipationOrPercentage == "PARTICIPATION")
              {
                if (!ValidatorHelpers.IsNumberLengthValid(secondBeneficialOwnerParticipationPercentage))
                {
                  validationErrors.Add(new ValidationFailure("SecondBeneficialOwnerParticipationPercentage", "Maximum number exceeded."));
                }
                if (!ValidatorHelpers.IsPositiveIntValue(secondBeneficialOwnerParticipationPercentage))
                {
                  validationErrors.Add(new ValidationFailure("SecondBeneficialOwnerParticipationPercentage", "Invalid"));
                }
              }

              // As with the first owner, a selector that is neither "PARTICIPATION" nor "PERCENT"
              // leaves the filled value unchecked.
              if (secondBeneficialOwnerParticipationOrPercentage == "PERCENT")
              {
                if (!ValidatorHelpers.IsNumberLengthValid(secondBeneficialOwnerParticipationPercentage))
                {
                  validationErrors.Add(new ValidationFailure("SecondBeneficialOwnerParticipationPercentage", "Maximum number exceeded."));
                }
                if (!ValidatorHelpers.IsPercentValue(secondBeneficialOwnerParticipationPercentage))
                {
                  validationErrors.Add(new ValidationFailure("SecondBeneficialOwnerParticipationPercentage", "Percentage should be 0 to 100."));
                }
              }
            }

            return new ValidationResult(validationErrors);
        }
    }
}
