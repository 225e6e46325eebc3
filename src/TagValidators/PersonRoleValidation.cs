/*
 * Checks a Person against the signed-in caller. One rule fails when the security context has no
 * user id. The other fails when the person carries a role that the signed-in user's stored record
 * lacks. Both rules are registered in the constructor and run together when IsSatisfiedby calls
 * Validate, so a failed login check does not skip the role check.
 */
using FluentValidation;
using FluentValidation.Results;
using Microsoft.Extensions.Logging;
using Dalsalix.Ecap.Entities.PrimaryEntities.PlatformDataService;
using Dalsalix.Ecap.Entities.PrimaryEntities.Security;
using Dalsalix.Ecap.GraphQL.Entity;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;
using System;
using System.Linq;

namespace TagValidators
{
    public class PersonRoleValidation : ITagSpecificValidator<Person>
    {
        private readonly ILogger<PersonRoleValidation> ecapLogger;
        private readonly ISecurityContextProvider siteToken;
        private readonly IRepository mongoRepository;
        private readonly IValidationRepository validationRepository;

        public PersonRoleValidation(
            IValidationRepository validationRepository,
            ILogger<PersonRoleValidation> ecapLogger,
            ISecurityContextProvider siteToken, IRepository mongoRepo)
        {
            this.siteToken = siteToken;
            this.ecapLogger = ecapLogger;
            this.mongoRepository = mongoRepo;
            this.validationRepository = validationRepository;

            // The two-argument Must passes IsLoginUser the validated object and its ItemId, and
            // the check ignores both. It looks only at the security context, so the error is
            // reported against ItemId even though it concerns the caller.
            RuleFor(model => model.ItemId)
               .Cascade(CascadeMode.StopOnFirstFailure)
               .Must(IsLoginUser)
               .WithMessage("You are not LoggedIn user (Person)");

            RuleFor(model => (model as Person))
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(HasValidRoles)
                .WithMessage("Please add valid roles!!!");
        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.GetSecurityContext().UserId is not null;
        }

        private bool HasValidRoles(EntityBase entity)
        {
            var person = entity as Person;
            var userId = siteToken.GetSecurityContext().UserId;
            // The user is loaded by the caller's id on every call, even when the person has no
            // roles to compare.
            var user = this.mongoRepository.GetItem<Dalsalix.Ecap.Entities.PrimaryEntities.Security.User>(u => u.ItemId == userId);

            // A null or empty Roles array passes. Otherwise each role must appear, by exact
            // case-sensitive match, in the user's Roles. For example, with person roles admin and
            // viewer and user roles viewer, FirstOrDefault returns null for admin and the method
            // returns false. If the user is missing or has null Roles, any non-empty list fails,
            // and so does an empty-string role.
            if(person?.Roles != null && person.Roles.Length > 0)
            {
                foreach (var personRole in person.Roles)
                {
                    if (string.IsNullOrEmpty(user?.Roles?.FirstOrDefault(p => p.Equals(personRole))))
                    {
                        return false;
                    }
                }
            }
            
            
            return true;
        }

        public override ValidationResult IsSatisfiedby(Person entity)
        {
            return Validate(entity);
        }
    }
}
