using FluentValidation.Results;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.TagValidator;
using System.Collections.Generic;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators.TagBasedValidators.PRIVALIO
{
    public class AppProcessGeneralPolicyholderLuxTagValidator : ITagSpecificValidator
    {
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            List<ValidationFailure> result = new List<ValidationFailure>();

            string GPHPRIPSKID = JsonHelpers.GetValue<string>(entity, "GPHPRIPSKID");

            // A null value fails on IsNullOrEmpty and never reaches the length helper.
            if (string.IsNullOrEmpty(GPHPRIPSKID) || !ValidatorHelpers.IsTextLengthValid(GPHPRIPSKID))
            {
                result.Add(new ValidationFailure("GPHPRIPSKID", "Validation failed."));
            }
            return new ValidationResult(result);
        }
    }
}
