/*
 * Rejects any entity it is given: IsSatisfiedby ignores its argument and returns a result holding
 * one failure, so the tag it guards can never pass.
 */
using Dalsalix.Ecap.Entity;
using FluentValidation;
using Dalsalix.Ecap.TagValidator;
using Dalsalix.Ecap.Infrastructure;
using FluentValidation.Results;

namespace TagValidators.TagBasedValidators
{
    public class ForbiddenTagValidator : ITagSpecificValidator

    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;
        public ForbiddenTagValidator(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
        }
        /// <summary>
        /// No rules are registered and Validate is not called. IsValid is false because Errors has
        /// one entry, which uses "Validation Failed" as its property name.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Dalsalix.Ecap.Entity.EntityBase entity)
        {
            return new ValidationResult()
            {
                Errors = { new ValidationFailure("Validation Failed", "This tag is forbidden to use") }
            };
        }
    }
}
