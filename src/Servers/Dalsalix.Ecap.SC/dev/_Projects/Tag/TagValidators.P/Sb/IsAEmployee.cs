/*
 * Validates Employee entities. The constructor registers one rule, guarded so it applies only when
 * the runtime type is exactly Employee, and IsSatisfiedby runs that rule through Validate.
 * Entities of any other type pass without errors from this class.
 */
using FluentValidation;
using Dalsalix.Ecap.Entities.PrimaryEntities.SB;
using Dalsalix.Ecap.GraphQL.Entity;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;


namespace TagValidators
{
    public class IsAEmployee : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;
        
        public IsAEmployee(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;

            // This is an exact type match, so entities whose type derives from Employee are not
            // checked by this rule.
            When(model => ((EntityBase)model).GetType() is {} && ((EntityBase)model).GetType() == typeof(Employee), () =>
            {
                RuleFor(model => ((Employee)model)).Cascade(CascadeMode.Stop)
                    .Must(IsEntityyExist).WithMessage("Entity not exist");
            });
        }

        private bool IsEntityyExist(Employee arg)
        {
            return true;
        }
        
        /// <summary>
        /// The result's IsValid reflects only the rule set up in the constructor.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
