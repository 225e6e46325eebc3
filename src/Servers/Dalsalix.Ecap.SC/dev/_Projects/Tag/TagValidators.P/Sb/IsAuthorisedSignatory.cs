/*
 * Validates ContactPerson entities. The constructor registers one rule that applies only when the
 * runtime type is exactly ContactPerson, and IsSatisfiedby evaluates that rule through Validate.
 * Entities of any other type produce no errors from this class.
 */
using FluentValidation;
using Dalsalix.Ecap.Entities.PrimaryEntities.SB;
using Dalsalix.Ecap.GraphQL.Entity;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;

namespace TagValidators
{
    public class IsAuthorisedSignatory : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;
        
        public IsAuthorisedSignatory(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;

            // The guard compares exact types, so entities whose type derives from ContactPerson
            // fall outside the rule.
            When(model => ((EntityBase)model).GetType() is {} && ((EntityBase)model).GetType() == typeof(ContactPerson), () =>
            {
                RuleFor(model => ((ContactPerson)model)).Cascade(CascadeMode.Stop)
                    .Must(IsEntityExist).WithMessage("Entity not exist");
            });
        }

        private bool IsEntityExist(ContactPerson arg)
        {
            return true;
        }
        
        /// <summary>
        /// The returned result's IsValid reflects only the rule registered above.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
