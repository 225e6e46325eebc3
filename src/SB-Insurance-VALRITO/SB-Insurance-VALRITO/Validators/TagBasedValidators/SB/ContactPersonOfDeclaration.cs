/*
 * Registers a single FluentValidation rule for ContactPerson models, using the IsEntityyExist
 * predicate, and exposes it through IsSatisfiedby. The constructor stores the repository, logger
 * and security context it receives.
 */
namespace TagValidators.TagBasedValidators.SB
{
    using FluentValidation;
    using Selise.AppSuite.DataDefination.Core.PrimaryEntities.SB;
    using Selise.Ecap.DAL.DataContext;
    using Selise.Ecap.Entity;
    using Selise.Ecap.Infrastructure;
    using Selise.Ecap.SimpleLogger.Contracts;
    using Selise.Ecap.Structures.StructuredDataTypes;
    using Selise.Ecap.TagValidator;
    using TagValidators.MigratedFromWorkflow;

    public class ContactPersonOfDeclaration : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;

        private readonly ISimpleLogger ecapLogger;

        private readonly Selise.Ecap.Infrastructure.SecurityContext siteToken;
        /// <summary>
        /// Validate connection information by database
        /// </summary>
        /// <param name="validationRepository">Database Repository</param>
        /// <param name="ecapLogger">Logger System</param>
        /// <param name="siteToken">User Information</param>
        public ContactPersonOfDeclaration(
            IValidationRepository validationRepository,
            ISimpleLogger ecapLogger,
            SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // The type test is exact, so the rule runs only for a ContactPerson instance. Any
            // other entity, Connection included, gets no rules and comes back with no failures.
            this.When(model => model.GetType() == typeof(ContactPerson), () =>
            {
                this.RuleFor(model => (ContactPerson)model)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(this.IsEntityyExist)
                    .WithMessage("Entity not exist");


            });
        }


        private bool IsEntityyExist(ContactPerson arg)
        {
            return true;
        }

       
        /// <summary>
        /// Runs the constructor's rules through Validate and returns the FluentValidation result
        /// unchanged.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return this.Validate(entity);
        }
    }
}
