/*
 * Checks a temporary memory record for required fields only, with no repository lookups. The
 * tracking id, data and memory index must be non-empty, and IsActive must be non-null.
 * IsSatisfiedby runs the rules through Validate, which gathers the failures from each rule so a
 * caller sees every missing field in one result.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Ecap.Entities.PrimaryEntities.JobPortal;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;

namespace TagValidators
{
    public class IsAMemoryTagValidator : ITagSpecificValidator<TempMemory>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;

        public IsAMemoryTagValidator(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;
            RuleFor(m => m.TrackingId)
                .NotEmpty().WithMessage("TRACKINGID_REQUIRED");
            RuleFor(m => m.Data)
                .NotEmpty().WithMessage("DATA_REQUIRED");
            RuleFor(m => m.MemoryIndex)
                .NotEmpty().WithMessage("MEMORYINDEX_REQUIRED");
            RuleFor(m => m.IsActive)
                .NotNull().WithMessage("ISACTIVE_REQUIRED");
        }

        public override ValidationResult IsSatisfiedby(TempMemory entity)
        {
            return Validate(entity);
        }
    }
}
