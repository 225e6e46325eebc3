/*
 * Typed validator for EntitySecurityPermissionsArchive that requires both EntityName and
 * EntityItemId to be non-empty. IsSatisfiedby returns the combined result, so both messages appear
 * when both values are missing.
 */
using FluentValidation.Results;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.Ecap.TagValidator;

namespace TagValidators.TagBasedValidators
{
    public class EntitySecurityPermissionsArchiveTagValidator : ITagSpecificValidator<EntitySecurityPermissionsArchive>
    {
        public EntitySecurityPermissionsArchiveTagValidator()
        {
            this.RuleFor(p => p.EntityName).NotEmpty().WithMessage("EntityName is required field");
            this.RuleFor(p => p.EntityItemId).NotEmpty().WithMessage("EntityItemId is required field");
        }

        public override ValidationResult IsSatisfiedby(EntitySecurityPermissionsArchive entity)
        {
            return Validate(entity);
        }
    }
}
