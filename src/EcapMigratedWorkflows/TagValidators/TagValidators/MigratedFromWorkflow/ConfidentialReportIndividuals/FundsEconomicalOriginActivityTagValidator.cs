/*
 * Validates the economic-origin step of a confidential report. Filled text fields describing
 * savings, inheritance and other transactions are length-checked. Two optional dates must parse
 * and must not be later than today. A filled InheritanceAmount must pass the positive-value check.
 * Every failure is added to one list, which is returned as the result.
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

    public class FundsEconomicalOriginActivityTagValidator : ITagSpecificValidator
    {
        /// <summary>
        /// The fields fall into three groups: savings origin, inheritance details, and other
        /// transaction details. All are optional and only length-checked.
        /// </summary>
        private readonly string[] textFields = {
            "SavingOfProfessionalOrigin",
            "SavingOfFamilyOrigin",
            "SavingOfOtherOrigin",
            "SavingBeforeSubscription",

            "NatureOfTheInheritance",
            "RelationshipToDeceased",

            "NatureOfTransaction",
            "OtherJustification"
        };

        /// <summary>
        /// Optional dates. An empty value is treated as today and so passes.
        /// </summary>
        private readonly string[] dateFields = {
            "DateOfBirthForFundsEconomicalInheritance",
            "DateOfTransaction"
        };

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            var validationErrors = new List<ValidationFailure>();
          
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
                var dateFieldString = JsonHelpers.GetValue<string>(entity, dateField);

                DateTime date;
                // An empty date is set to today so that it falls through to the future check and
                // passes.
                if (string.IsNullOrEmpty(dateFieldString))
                {
                    date = DateTime.Today;
                }
                else if (!DateTime.TryParse(dateFieldString, out date))
                {
                    // An unparseable date gets one "Invalid." failure under its own field name.
                    // The continue skips the future check, which would otherwise test
                    // DateTime.MinValue.
                    validationErrors.Add(new ValidationFailure(dateField, "Invalid."));
                    continue;
                }

                date = date.Date;

                // Future dates are reported under the property name "InvalidDate", not the date
                // field's name. A date equal to today passes.
                if (date > DateTime.Today)
                {
                    validationErrors.Add(new ValidationFailure("InvalidDate", "Date should not be future date"));
                }
            }

            //inheritanceAmount
            var inheritanceAmount = JsonHelpers.GetValue<string>(entity, "InheritanceAmount");
            // Optional amount, checked only when filled.
            if (!string.IsNullOrEmpty(inheritanceAmount))
            {
                if (!ValidatorHelpers.IsPositiveValue(inheritanceAmount))
                {
                    validationErrors.Add(new ValidationFailure("InheritanceAmount", "Invalid."));
                }
            }

            return new ValidationResult(validationErrors);
        }
    }
}
