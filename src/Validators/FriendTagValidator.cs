/*
 * Accepts any entity carrying this tag. Its validation result always comes back with no errors.
 * The repository and security context are kept from the constructor.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Ecap.GraphQL.Entity;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;

namespace TagValidators
{
    public class FriendTagValidator : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;

        public FriendTagValidator(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;
        }

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            // A new ValidationResult has an empty Errors list, so IsValid is true for every
            // entity, including null.
            ValidationResult validationResult = new ValidationResult();

            return validationResult;
        }
    }
}
