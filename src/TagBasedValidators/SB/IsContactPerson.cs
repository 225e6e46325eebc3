/*
 * Registers one rule for entities whose runtime type is exactly ContactPerson and runs it through
 * IsSatisfiedby. The predicate accepts every ContactPerson, so no error comes from this class for
 * such an entity.
 */
using FluentValidation;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.SB;
using Selise.Ecap.Entity;
using Selise.Ecap.Infrastructure;
using Selise.Ecap.TagValidator;

namespace TagValidators.TagBasedValidators.SB
{
    public class IsContactPerson : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;
        public IsContactPerson(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
            this.When(model => model.GetType() == typeof(Selise.AppSuite.DataDefination.Core.PrimaryEntities.SB.ContactPerson), () =>
            {
                // The rule selects the whole entity cast to ContactPerson, so the predicate sees
                // the complete object rather than one field.
                RuleFor(model => (ContactPerson)model)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(IsEntityExist)
                    .WithMessage(@"Entity not exist");
            });
        }

        #region DefinitionsOfExtendedSpecifications
        /// <summary>
        /// Returns true for every input, so "Entity not exist" is never reported by this rule.
        /// </summary>
        private bool IsEntityExist(ContactPerson arg)
        {
            return true;
        }
        #endregion

        /// <summary>
        /// Entities that are not exactly ContactPerson skip the rule and return a valid result with
        /// no errors.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return base.Validate(entity);
        }
    }
}
