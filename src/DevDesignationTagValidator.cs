/*
 * Requires DeveloperInfo.DeveloperName to be non-empty, casting each validated entity to
 * DeveloperInfo; IsSatisfiedby returns the result of Validate.
 */
using Dalsalix.Ecap.Entity;
using FluentValidation;
using Dalsalix.AppSuite.DataDefination.Core.Test;
using Dalsalix.Ecap.TagValidator;

namespace TagValidators.Test
{
    class DevDesignationTagValidator : ITagSpecificValidator
    {
        public DevDesignationTagValidator()
        {
            RuleFor(model => ((DeveloperInfo)model).DeveloperName).NotEmpty().WithMessage("Your name is na na");
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Dalsalix.Ecap.Entity.EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
