using FluentValidation.Results;
using Dalsalix.Ecap.GraphQL.Entity;
using Dalsalix.Ecap.GraphQL.TagValidator;
using System.Collections.Generic;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators
{
    public class AppFormAnnexIActivityTagValidator : ITagSpecificValidator
    {
        /// <summary>
        /// Property names are read as strings, and each one that holds text is measured with
        /// ValidatorHelpers.IsTextLengthValid.
        /// </summary>
        private readonly string[] firstPolicyHolderTextFields = new string[]
{
            "AnnexIpolicyNumber",
            "AnnexIfullName",
            "AnnexIuniqueIdentifier",
            "AnnexIcorporationFullName",
            "AnnexIcorporationContactPerson",
            "AnnexIcorporationAddress",
            "AnnexIcorporationStreet",
            "AnnexIcorporationPostcode",
            "AnnexIcorporationFax",
            "AnnexIcustodianFullName",
            "AnnexIcustodianContactPerson",
            "AnnexIcustodianAddress",
            "AnnexIcustodianStreet",
            "AnnexIcustodianPostcode",
            "AnnexIcustodianFax",
        };

        private readonly string[] emailValidationProperties = new string[]
        {
            "AnnexIcustodianEmail",
            "AnnexIcorporationEmail"
        };

        private readonly string[] numberValidationProperties = new string[]
        {
            "AnnexIcustodianPhone",
            "AnnexIcorporationPhone"
        };
    

        /// <summary>
        /// Runs three passes in sequence over the field lists and appends failures in list order.
        /// An entity with every listed field null or empty returns a result with no errors.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            var errors = new List<ValidationFailure>();

            foreach (var item in firstPolicyHolderTextFields)
            {
                var value = JsonHelpers.GetValue<string>(entity, item);
                if (!string.IsNullOrEmpty(value) &&
                    !ValidatorHelpers.IsTextLengthValid(value))
                {
                    errors.Add(new ValidationFailure(item, "Maximum character exceeded."));
                }
            }

            foreach (var item in emailValidationProperties)
            {
                var value = JsonHelpers.GetValue<string>(entity, item);
                if (!string.IsNullOrEmpty(value))
                {
                    // A value of 51 characters fails here, while one of exactly 50 passes.
                    if (value.Length > 50)
                    {
                        errors.Add(new ValidationFailure(item, "Maximum character exceeded."));
                    }

                    // Runs even when the length check above failed, so one long malformed address
                    // yields two failures for the same field.
                    if (!ValidatorHelpers.isValidEmail(value))
                    {
                        errors.Add(new ValidationFailure(item, "Invalid Email."));
                    }
                }
               
            }

            foreach (var item in numberValidationProperties)
            {
                var value = JsonHelpers.GetValue<string>(entity, item);
                if (!string.IsNullOrEmpty(value))
                {
                    if (value.Length > 50)
                    {
                        errors.Add(new ValidationFailure(item, "Maximum character exceeded."));
                    }

                    // These are the same two independent checks as for email, so a phone value can
                    // collect both failures.
                    if (!ValidatorHelpers.IsValidPhoneNumber(value))
                    {
                        errors.Add(new ValidationFailure(item, "Invalid Phone Number."));
                    }
                }
            }
  
            return new ValidationResult(errors);
        }
    }
}
