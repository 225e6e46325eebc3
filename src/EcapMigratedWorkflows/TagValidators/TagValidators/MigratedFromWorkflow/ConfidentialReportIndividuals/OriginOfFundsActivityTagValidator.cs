/*
 * Validates the origin-of-funds step, but only when DonationGiftUnderPrivateSeal equals the string
 * "True". In that case the transaction nature and the donor relationship are length-checked, and
 * DonationDate must parse and not be later than today. For any other value of the flag, the result
 * has no failures.
 */
namespace TagValidators.MigratedFromWorkflow.ConfidentialReportIndividuals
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

    public class OriginOfFundsActivityTagValidator : ITagSpecificValidator
    {
        /// <summary>
        /// Optional text, checked only inside the donation branch.
        /// </summary>
        private readonly string[] textFields = {
            "NatureOfTheTransaction",
            "RelationshipBetweenTheDonorAndThePolicyholder",
        };

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            var validationErrors = new List<ValidationFailure>();

            var donationGiftUnderPrivateSeal = JsonHelpers.GetValue<string>(entity, "DonationGiftUnderPrivateSeal");
            // Exact, case-sensitive string comparison. A value of "true" or "TRUE" does not enter
            // the branch, and nothing is checked.
            if (donationGiftUnderPrivateSeal == "True")
            {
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

                var donationDateString = JsonHelpers.GetValue<string>(entity, "DonationDate");

                // An empty DonationDate stays at today and passes. An unparseable one becomes
                // DateTime.MinValue after TryParse, so it gets only "Invalid." and never the
                // future-date failure.
                var donationDate = DateTime.Today;
                if (!string.IsNullOrEmpty(donationDateString) && !DateTime.TryParse(donationDateString, out donationDate))
                {
                    validationErrors.Add(new ValidationFailure("DonationDate", "Invalid."));
                }

                if (donationDate.Date > DateTime.Today)
                {
                    validationErrors.Add(new ValidationFailure("InvalidDate", "Date should not be future date."));
                }

            }

            return new ValidationResult(validationErrors);
        }
    }
}
