/*
 * Registers one rule that runs only for entities whose exact runtime type is Employee, and exposes
 * it through IsSatisfiedby. The predicate accepts every Employee, and the condition skips other
 * types, so Validate returns no errors in either case.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.SB;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.TagValidator;
namespace TagValidators.TagBasedValidators.SB
{
    public class IsAEmployee : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;

        private readonly ISimpleLogger ecapLogger;

        readonly SecurityContext siteToken;

        public IsAEmployee(IValidationRepository validationRepository, ISimpleLogger ecapLogger,SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;


            this.siteToken = siteToken;


            // A subclass of Employee fails the GetType equality test and skips the rule entirely.
            When(model => model.GetType() == typeof(Employee), () =>
            {
                RuleFor(model =>
                        (Employee) model)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(IsEntityyExist).WithMessage("Entity not exist");
            });
        }
        /// <summary>
        /// This accepts every Employee without any lookup, so the rule's failure message cannot
        /// appear.
        /// </summary>
        private bool IsEntityyExist(Employee arg)
        {
            return true;
        }
        /// <summary>
        /// This delegates to Validate, and the result is valid for every input.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }

    }
}
