/*
 * Checks that an EntitySecurityPermissionsArchive has both EntityName and EntityItemId set. The
 * constructor registers the rules once, and IsSatisfiedby runs them through the inherited
 * Validate.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Ecap.Entities.PrimaryEntities.PlatformDataService;
using Dalsalix.Ecap.GraphQL.TagValidator;

namespace TagValidators
{
    public class EntitySecurityPermissionsArchiveTagValidator : ITagSpecificValidator<EntitySecurityPermissionsArchive>
    {
        public EntitySecurityPermissionsArchiveTagValidator()
        {
            // FluentValidation's NotEmpty fails on null, empty or default values, and on
            // whitespace-only strings, so each missing field adds its own failure.
            base.RuleFor(p => p.EntityName).NotEmpty().WithMessage("EntityName is required field");
            base.RuleFor(p => p.EntityItemId).NotEmpty().WithMessage("EntityItemId is required field");
        }

        public override ValidationResult IsSatisfiedby(EntitySecurityPermissionsArchive entity)
        {
            return base.Validate(entity);
        }
    }
}
