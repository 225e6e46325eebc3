/*
 * Validates an entity against a rule that applies only to Premium instances. The rule is
 * registered in the constructor, and IsSatisfiedby passes the EntityBase to the inherited Validate
 * and returns the result unchanged.
 */
using FluentValidation;
using Selise.Ecap.Entities.PrimaryEntities.SB;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;

namespace TagValidators
{
    public class IsPremium : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;
        public IsPremium(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;

            // The check uses the exact runtime type, so an entity of any other type, subclasses
            // included, bypasses the rule.
            When(model => model.GetType() == typeof(Premium), () =>
            {
                // The cast is safe here because the When condition has already confirmed the type,
                // and the predicate then receives a typed Premium.
                RuleFor(model => (Premium)model)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsEntityExist).WithMessage("Entity not exist");
            });
        }
        private bool IsEntityExist(Premium arg)
        {
            return true;
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
