/*
 * Defines DebugModeValidator, which registers no rules. Its IsSatisfiedby returns a fresh
 * ValidationResult with no errors, so every entity passes whatever its content.
 */
using FluentValidation;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.TagValidator;

namespace TagValidators.TagBasedValidators
{
    public class DebugModeValidator : ITagSpecificValidator
    {
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;
        private readonly IValidationRepository validationRepository;

        public DebugModeValidator(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
        }


        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            // An empty FluentValidation ValidationResult reports IsValid as true.
            return new FluentValidation.Results.ValidationResult();
        }
    }
}
