/*
 * Validates a Person with one whole-entity rule that rejects role sets pairing admin with a
 * manager role; IsSatisfiedby runs it through FluentValidation and returns the result.
 */
using System.Linq;
using FluentValidation;
using FluentValidation.Results;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;
using Selise.Ecap.Entities.PrimaryEntities.PlatformDataService;

namespace TagValidators
{
    public class IsValidPerson : ITagSpecificValidator<Person>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;

        public IsValidPerson(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;

            RuleFor(model => model).Cascade(CascadeMode.Stop)
                .Must(IsNotAllowedAsAdmin).WithMessage("This person is not allow for admin role");
        }

        public override ValidationResult IsSatisfiedby(Person entity)
        {
            return Validate(entity);
        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.GetSecurityContext().UserId != null;
        }

        /// <summary>
        /// Null or empty addresses pass; only a non-empty value longer than 256 characters returns
        /// false.
        /// </summary>
        private bool IsValidAddress(string adress)
        {
            if (!string.IsNullOrEmpty(adress) && adress.Length > 256)
                return false;
            return true;
        }

        /// <summary>
        /// Matching is exact and case-sensitive: roles {"admin","site manager"} or
        /// {"admin","project manager"} fail, while {"admin"} alone or {"project manager","site
        /// manager"} pass.
        /// </summary>
        private bool IsNotAllowedAsAdmin(EntityBase entity)
        {
            Person person = entity as Person;
            if ((person.Roles.ToList().Contains("admin") && 
                person.Roles.ToList().Contains("project manager")) ||
                (person.Roles.ToList().Contains("admin") && 
                person.Roles.ToList().Contains("site manager")))
            return false;
            return true;
        }
    }
}
