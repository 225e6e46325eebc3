/*
 * Validates a transfer instruction in three passes. The first length-checks the representative,
 * currency and thirteen transferred asset text fields. The second checks the money and asset
 * transfer percentages. The third checks the Date field. Each pass skips absent values, and all
 * failures collect into one ValidationResult.
 */
using System;
using System.Collections.Generic;
using FluentValidation.Results;
using Selise.Ecap.Entity;
using Selise.Ecap.Entity.Models;
using Selise.Ecap.SimpleLogger.Contracts;
using Selise.Ecap.TagValidator;

namespace TagValidators.MigratedFromWorkflow.TransferInstruction
{
    public class TransferInstructionIdentityActivityTagValidator :ITagSpecificValidator
    {
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            var validationList = new List<ValidationFailure>();

            //Maximum character exceeded

            foreach (var t in textFields)
            {
                var data = JsonHelpers.GetValue<string>(entity, t);
                if (!string.IsNullOrEmpty(data))
                {
                    // The allowed length is decided by ValidatorHelpers.IsTextLengthValid, and the
                    // failure is keyed by the field name.
                    if (!ValidatorHelpers.IsTextLengthValid(data))
                        validationList.Add(new ValidationFailure( t,"Maximum character exceeded."));
                }
            }

            foreach (var t in percentFields)
            {
                var data = JsonHelpers.GetValue<string>(entity, t);
                if (!string.IsNullOrEmpty(data))
                {
                    // A value must pass both helpers; failing either one, or both, adds a single
                    // failure.
                    if (!(ValidatorHelpers.IsPercentValue(data) && ValidatorHelpers.IsNumberLengthValid(data)))
                        validationList.Add(new ValidationFailure( t, t + " is invalid"));
                }
            }

            var dateString = JsonHelpers.GetValue<string>(entity, "Date");
            // Defaulting to today means a missing or unparseable date passes the future-date test
            // below. An invalid date therefore reports only "Date is invalid".
            var date = DateTime.Today;
            if (!string.IsNullOrEmpty(dateString))
            {
                DateTime parsedDate;
                // TryParse follows the current culture's date formats. Taking .Date drops the
                // time, so a time later today is not treated as future.
                if (DateTime.TryParse(dateString, out parsedDate))
                    date = parsedDate.Date;
                else
                    validationList.Add(new ValidationFailure( "Date", "Date is invalid"));
            }
            // Whole days are compared: tomorrow's date fails and today's passes.
            if (date > DateTime.Today)
            {
                validationList.Add(new ValidationFailure( "Date",
                    "Date should not be future date."));
            }

            var result = new ValidationResult(validationList);
            return result;
        }

        /// <summary>
        /// The sixteen keys are two legal representatives, the premium currency, and
        /// TransferredAssetOne through TransferredAssetThirteen.
        /// </summary>
        readonly string[] textFields = {"FirstPolicyHolderLegalRepresentative",
            "SecondPolicyHolderLegalRepresentative",
            "InitialOrAdditionalPremiumCurrency",
            "TransferredAssetOne",
            "TransferredAssetTwo",
            "TransferredAssetThree",
            "TransferredAssetFour",
            "TransferredAssetFive",
            "TransferredAssetSix",
            "TransferredAssetSeven",
            "TransferredAssetEight",
            "TransferredAssetNine",
            "TransferredAssetTen",
            "TransferredAssetEleven",
            "TransferredAssetTwelve",
            "TransferredAssetThirteen"};
        /// <summary>
        /// Each of these two keys must pass the percent and digit-length checks when present.
        /// </summary>
        readonly string[] percentFields = { "MoneyTransferPercentage", "AssetTransferPercentage" };
    }
}
