/*
 * Registers one rule for entities whose runtime type is exactly Person. The rule's predicate
 * returns true for every Person, so Validate, reached through IsSatisfiedby, reports no failure
 * from it. Entities of other types skip the rule entirely.
 */
using FluentValidation;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.CreditWorld;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Selise.Ecap.Entity;
using Selise.Ecap.Infrastructure;
using Selise.Ecap.TagValidator;

namespace TagValidators.TagBasedValidators.LorraNo
{
    public class IsBlankAdmin : ITagSpecificValidator
    {
        private readonly SecurityContext siteToken;
        private readonly ISimpleLogger ecapLogger;
        private readonly IValidationRepository validationRepository;

        public IsBlankAdmin(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.siteToken = siteToken;
            this.ecapLogger = ecapLogger;
            this.validationRepository = validationRepository;

            // The whole Person is handed to the predicate rather than a single property.
            When(model => model.GetType() == typeof(Person), () =>
            {
                RuleFor(model => ((Person)model))
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsPositiveValue)
                .WithMessage("Is not admin");
            });
        }

        /// <summary>
        /// Returns true for any input, so the "Is not admin" message is never produced by this
        /// rule.
        /// </summary>
        private bool IsPositiveValue(EntityBase entity)
        {
            return true;
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }

    }

}
