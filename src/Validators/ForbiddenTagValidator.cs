/*
 * Rejects any entity carrying this tag. It builds a validation result that always holds exactly
 * one failure, whatever the entity is. The repository and security context are taken in through
 * the constructor and kept in fields.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Ecap.GraphQL.Entity;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;

namespace TagValidators
{
    public class ForbiddenTagValidator : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;

        public ForbiddenTagValidator(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;
        }

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            ValidationResult validationResult = new ValidationResult();

            // The first argument fills the failure's property-name slot and the second holds the
            // message. Because Errors is non-empty, IsValid is false for every input, including
            // null.
            validationResult.Errors.Add(new ValidationFailure("Validation Failed", "This tag is forbidden to use"));

            return validationResult;
        }
    }
}
