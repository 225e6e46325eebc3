/*
 * Validator hook for GiProcessFile entities. The constructor stores the repository and security
 * context provider without adding rules, and IsSatisfiedby passes the entity to FluentValidation's
 * Validate, so the result reflects only the rules the validator holds.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Ecap.Entities.PrimaryEntities.Giraffe;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;

namespace TagValidators
{
    public class IsAProcessFile : ITagSpecificValidator<GiProcessFile>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;
        public IsAProcessFile(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;
        }

        public override ValidationResult IsSatisfiedby(GiProcessFile entity)
        {
            return Validate(entity);
        }
    }
}
