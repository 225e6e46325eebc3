/*
 * Rejects a Person whose email fails ValidatorHelpers.IsValid or matches the email of a Person
 * already stored, and returns the FluentValidation result from IsSatisfiedby.
 */
using FluentValidation;
using FluentValidation.Results;
using Selise.Ecap.Entities.PrimaryEntities.PlatformDataService;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;
using TagValidators.MigratedFromWorkflow;
using System.Linq;

namespace TagValidators.TagBasedValidators.PRIVALIO
{
    public class IsAEmailSharePerson : ITagSpecificValidator<Person>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;
        public IsAEmailSharePerson(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;
            // The check is on the exact runtime type, so a subclass of Person skips the email rule
            // and validates with no errors.
            When(model => model.GetType() == typeof(Person), () =>
            {
                // Cascade(Stop) means an email that fails IsValid never reaches the repository
                // lookup, and only the first failing message is reported.
                RuleFor(p => p.Email).Cascade(CascadeMode.Stop).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(IsEmailExists).WithMessage("Person already exsists with the email.");
            });

        }
        /// <summary>
        /// Returns true when no stored Person has this email, so the rule passes only for an email
        /// not yet in use.
        /// </summary>
        public bool IsEmailExists(string email)
        {
            var validEmail = validationRepository.GetItems<Person>(x => x.Email == email).FirstOrDefault();
            return validEmail == null ? true : false;
        }

        public override ValidationResult IsSatisfiedby(Person entity)
        {
            return Validate(entity);
        }
    }
}
