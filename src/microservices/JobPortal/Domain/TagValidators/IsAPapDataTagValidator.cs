/*
 * Validates PapData entities through the shared tag-validator base. The constructor stores the
 * validation repository and security context provider but registers no rules of its own, and
 * IsSatisfiedby passes the entity straight to the base Validate.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Ecap.Entities.PrimaryEntities.JobPortal;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;

namespace TagValidators
{
    public class IsAPapDataTagValidator : ITagSpecificValidator<PapData>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;
        public IsAPapDataTagValidator(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {

            this.validationRepository = validationRepository;
            this.siteToken = siteToken;
        }
        public override ValidationResult IsSatisfiedby(PapData entity)
        {
            return base.Validate(entity);
        }
    }
}
