/*
 * Validates the identity details of one required assignee and an optional second assignee. Listed
 * required fields must be non-blank and within the text length limit. Optional fields are
 * length-checked only when filled. Each assignee's birth or incorporation date is required, must
 * parse, and must be earlier than today. The second assignee is validated only when the entity's
 * completion flag for it is true. Every failure is gathered into one FluentValidation result.
 */
using FluentValidation.Results;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.TagValidator;
using System;
using System.Collections.Generic;
using TagValidators.Helpers;
namespace TagValidators.MigratedFromWorkflow.AssignmentDonationAndPledge
{
    public class AssignmentIdentityActivityTagValidator : ITagSpecificValidator
    {
        /// <summary>
        /// Blank values here add a "&lt;field&gt; is required" failure. Non-blank ones are then
        /// length-checked.
        /// </summary>
        private readonly string[] firstAssigneeTextRequiredFields = new[] {"FirstAssigneeNameOrCorporateName",	"FirstAssigneeFirstName",
			"FirstAssigneeStreetNameAndNumber",	"FirstAssigneePostcodeAndTownOrCity",	"FirstAssigneeCountryOfResidence",	"FirstAssigneeTIN",
			"FirstAssigneeBirthPlace"
		}; 
        /// <summary>
        /// Optional fields: only non-blank values are length-checked.
        /// </summary>
        private readonly string[] firstAssigneeTextFields = new[]{"FirstAssigneeAdditionalTIN",	"FirstAssigneeRelationToFormerPolicyholder" };

        /// <summary>
        /// Same rules as the first assignee's lists, applied only when the second assignee is
        /// marked complete.
        /// </summary>
        private readonly string[] secondAssigneeTextRequiredFields = new[] {"SecondAssigneeNameOrCorporateName",	"SecondAssigneeFirstName",
			"SecondAssigneeStreetNameAndNumber",	"SecondAssigneePostcodeAndTownOrCity",	"SecondAssigneeCountryOfResidence",	"SecondAssigneeTIN",
			"SecondAssigneeBirthPlace" };
        private readonly string[] secondAssigneeTextFields = new[] { "SecondAssigneeAdditionalTIN", "SecondAssigneeRelationToFormerPolicyholder" };

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            List<ValidationFailure> failures = new List<ValidationFailure>();

            foreach (string field in firstAssigneeTextRequiredFields)
            {
                string textValue = (string)JsonHelpers.GetValue<string>(entity, field);

                // The required check and the length check are exclusive, so each field adds at
                // most one failure.
                if (string.IsNullOrEmpty(textValue))
                {
                    failures.Add(new ValidationFailure(field, field + " is required"));
                }
                else
                {
                    if (!ValidatorHelpers.IsTextLengthValid(textValue))
                    {
                        failures.Add(new ValidationFailure(field, "Maximum character exceeded."));
                    }
                }
            }

            foreach (string field in firstAssigneeTextFields)
            {
                string textValue = (string)JsonHelpers.GetValue<string>(entity, field);

                if (!string.IsNullOrEmpty(textValue))
                {
                    if (!ValidatorHelpers.IsTextLengthValid(textValue))
                    {
                        failures.Add(new ValidationFailure(field, "Maximum character exceeded."));
                    }
                }
            }

            // This key ends in "BirthDay", while the second assignee's date key ends in
            // "BirthDate". Each must match the entity's key exactly.
            string firstAssigneeIncorporationOrBirthDay = (string)JsonHelpers.GetValue<string>(entity, "FirstAssigneeIncorporationOrBirthDay");

            if (string.IsNullOrEmpty(firstAssigneeIncorporationOrBirthDay))
            {
                failures.Add(new ValidationFailure("FirstAssigneeIncorporationOrBirthDay", "This field is required."));
            }
            else
            {
                DateTime DateOfBirth;
                // DateTime.TryParse reads the text using the current culture's formats. Text it
                // cannot read adds "Invalid date." and skips the future check.
                if (!DateTime.TryParse(firstAssigneeIncorporationOrBirthDay, out DateOfBirth))
                {
                    failures.Add(new ValidationFailure("FirstAssigneeIncorporationOrBirthDay", "Invalid date."));
                }
                else
                {
                // Time of day is dropped, and the comparison is >=, so a date equal to today is
                // rejected as well as any later date.
                DateTime localDateOfBirth = DateOfBirth.Date;
                DateTime today = DateTime.Today;

                if (localDateOfBirth >= today)
                {
                    failures.Add(new ValidationFailure("FirstAssigneeIncorporationOrBirthDay", "Date should not be future date."));
                }
                }
            }

            // When false, none of the second assignee's fields are read, so blank or bad values
            // there add no failures.
            bool isCompleteSecondAssignee = (bool)JsonHelpers.GetValue<bool>(entity, "IsCompleteSecondAssignee");

            if (isCompleteSecondAssignee)
            {
                foreach (string field in secondAssigneeTextRequiredFields)
                {
                    string textValue = (string)JsonHelpers.GetValue<string>(entity, field);

                    if (string.IsNullOrEmpty(textValue))
                    {
                        failures.Add(new ValidationFailure(field, field + " is required"));
                    }
                    else
                    {
                        if (!ValidatorHelpers.IsTextLengthValid(textValue))
                        {
                            failures.Add(new ValidationFailure(field, "Maximum character exceeded."));
                        }
                    }
                }

                foreach (string field in secondAssigneeTextFields)
                {
                    string textValue = (string)JsonHelpers.GetValue<string>(entity, field);

                    if (!string.IsNullOrEmpty(textValue))
                    {
                        if (!ValidatorHelpers.IsTextLengthValid(textValue))
                        {
                            failures.Add(new ValidationFailure(field, "Maximum character exceeded."));
                        }
                    }
                }

                string secondAssigneeIncorporationOrBirthDate = (string)JsonHelpers.GetValue<string>(entity, "SecondAssigneeIncorporationOrBirthDate");

                if (string.IsNullOrEmpty(secondAssigneeIncorporationOrBirthDate))
                {
                    failures.Add(new ValidationFailure("SecondAssigneeIncorporationOrBirthDate", "This field is required."));
                }
                else
                {
                    DateTime DateOfBirth;
                    if (!DateTime.TryParse(secondAssigneeIncorporationOrBirthDate, out DateOfBirth))
                    {
                        failures.Add(new ValidationFailure("SecondAssigneeIncorporationOrBirthDate", "Invalid date."));
                    }
                    else
                    {
                    DateTime localDateOfBirth = DateOfBirth.Date;
                    DateTime today = DateTime.Today;

                    // Same rule as for the first assignee: today's date or any later date fails.
                    if (localDateOfBirth >= today)
                    {
                        failures.Add(new ValidationFailure("SecondAssigneeIncorporationOrBirthDate", "Date should not be future date."));
                    }
                    }
                }
            }

            return new ValidationResult(failures);
        }
    }
}
