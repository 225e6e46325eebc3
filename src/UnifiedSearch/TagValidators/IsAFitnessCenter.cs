/*
 * Validates entities by tag: the constructor registers rules built by Yo, guarded by a check that
 * the entity's runtime type is exactly FitnessCenter, and IsSatisfiedby runs the validator on an
 * entity and returns the result.
 */
using FluentValidation;
using Dalsalix.Ecap.Entities.PrimaryEntities.JALLERIO.UnifiedSearch;
using Dalsalix.Ecap.GraphQL.Entity;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;

namespace TagValidators
{
    public class IsAFitnessCenter : ITagSpecificValidator
    {
        private readonly ISecurityContextProvider siteToken;
        private readonly IValidationRepository validationRepository;

        public IsAFitnessCenter(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.siteToken = siteToken;
            this.validationRepository = validationRepository;
            // Exact type comparison: subclasses of FitnessCenter do not match, so the rules from
            // Yo are skipped for them.
            When(model => model.GetType() == typeof(FitnessCenter), Yo);
        }

        private bool isValidFitnessCenter(FitnessCenter arg)
        {
            return true;
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }

        private void Yo()
        {
            // The cast relies on the type check in the constructor's condition; the message is
            // reported when isValidFitnessCenter returns false.
            RuleFor(model => (FitnessCenter)model).Cascade(CascadeMode.StopOnFirstFailure).Must(isValidFitnessCenter).WithMessage("Fitness center in not valid");
        }
    }
}
