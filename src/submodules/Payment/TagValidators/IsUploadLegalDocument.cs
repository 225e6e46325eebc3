/*
 * Validates an entity against a rule that applies only to UploadLegalDocument instances. The
 * constructor registers the conditional rule with IsEntityyExist as its predicate, and
 * IsSatisfiedby runs the inherited Validate on the given EntityBase and returns the result.
 */
using FluentValidation;
using Selise.Ecap.Entities.PrimaryEntities.SB;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;

namespace TagValidators
{
    public class IsUploadLegalDocument : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;
        public IsUploadLegalDocument(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;

            // The rule runs only when the runtime type is exactly UploadLegalDocument; other
            // entities and subclasses get no failure from it.
            When(model => model.GetType() == typeof(UploadLegalDocument), () =>
            {
                RuleFor(model => (UploadLegalDocument)model)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsEntityyExist).WithMessage("Entity not exist");
            });
        }
        private bool IsEntityyExist(UploadLegalDocument arg)
        {
            return true;
        }

        /// <summary>
        /// Callers receive the validation result directly, so an empty error list means the entity
        /// passed.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
