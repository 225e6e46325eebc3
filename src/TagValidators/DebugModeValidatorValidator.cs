/*
 * Accepts every entity: IsSatisfiedby builds a new FluentValidation ValidationResult with no
 * errors, so callers always see success. The validation repository and security context passed to
 * the constructor are kept in fields, but the validation result does not depend on them.
 */
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;
using FluentValidation.Results;
using IRepository = Selise.Ecap.GraphQL.TagValidator.ITagSpecificValidator;

namespace TagValidators
{
    public class DebugModeValidator : ITagSpecificValidator
    {

        private readonly ISecurityContextProvider siteToken;
        private readonly IValidationRepository validationRepository;

        public DebugModeValidator(IValidationRepository validationRepository,
                           ISecurityContextProvider siteToken
                                )
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;

        }
        /// <summary>
        /// A ValidationResult with no errors has IsValid true, and the entity is never read, so
        /// even a null entity passes.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return new ValidationResult();
        }
    }
}
