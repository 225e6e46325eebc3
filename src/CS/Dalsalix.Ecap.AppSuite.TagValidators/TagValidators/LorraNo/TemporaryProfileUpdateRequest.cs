/*
 * Builds one validation rule in the constructor and runs it from IsSatisfiedby through the
 * inherited Validate. The rule applies only when the entity's runtime type is exactly Person. Its
 * predicate returns true for every entity, so the rule adds no failure.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.TagValidator;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.PlatformDataService;

namespace TagValidators.TagBasedValidators.LorraNo
{
    public class TemporaryProfileUpdateRequest : ITagSpecificValidator 
    {
        private readonly SecurityContext siteToken;
        private readonly ISimpleLogger ecapLogger;
        private readonly IValidationRepository validationRepository;

        /// <summary>
        /// Predicate for the Person rule; it ignores its argument and always returns true.
        /// </summary>
        private bool FakeTrue(EntityBase entity)
        {
            return true;
        }

        public TemporaryProfileUpdateRequest(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.siteToken = siteToken;
            this.ecapLogger = ecapLogger;
            this.validationRepository = validationRepository;
            // Exact type match: a class derived from Person does not meet this condition, so the
            // rule is skipped for it.
            When(model => model.GetType() == typeof(Person), () =>
            {
                // The cast succeeds here because the When condition admits only Person instances;
                // StopOnFirstFailure ends this rule chain at its first failing check.
                RuleFor(model => (Person)model).Cascade(CascadeMode.StopOnFirstFailure).Must(FakeTrue).WithMessage("Not a temporary profile");
            });
        }
        

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
