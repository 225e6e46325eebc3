/*
 * Validates a Person against one role-combination rule before it is accepted. The constructor
 * registers a single whole-entity rule, and IsSatisfiedby runs it through Validate and returns the
 * result. The rule rejects anyone who holds the admin role together with the project manager or
 * site manager role.
 */
using System;
using System.Linq;
using FluentValidation;
using Dalsalix.Ecap.Contracts.ORM.Repositories;
using Dalsalix.Ecap.Framework.Domain.ValueObjects;
using Dalsalix.Ecap.Infrastructure.Exceptions;
using Dalsalix.Ecap.Contracts.Services.SiteSetting;
using Dalsalix.Ecap.TagValidator;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.Ecap.Entity;
using Microsoft.CSharp.RuntimeBinder;
using Dalsalix.Ecap.Infrastructure;
using FluentValidation.Results;

namespace TagValidators.TagBasedValidators.SmartCity.CLM
{
    public class IsValidPerson : ITagSpecificValidator<Person>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;


        public IsValidPerson(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
            // The whole entity is passed because the check reads the Roles collection rather than
            // a single property.
            RuleFor(model => model).Cascade(CascadeMode.StopOnFirstFailure).Must(IsNotAllowedAsAdmin)
                .WithMessage("This person is not allow for admin role");
        }
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null;
        }

        public override ValidationResult IsSatisfiedby(Person entity)
        {
            return Validate(entity);
        }

        private bool IsValidAddress(string adress)
        {
            if (!String.IsNullOrEmpty(adress))
            {
                if (adress.Length > 256)
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// &amp;&amp; binds tighter than ||, so this fails only for admin plus project manager, or
        /// admin plus site manager. Role names must match exactly. For example, ["admin", "site
        /// manager"] fails, while ["admin"] and ["project manager", "site manager"] both pass.
        /// </summary>
        private bool IsNotAllowedAsAdmin(EntityBase entity)
        {
            var newObj = entity as Person;
            if (newObj.Roles.ToList().Contains("admin") && newObj.Roles.ToList().Contains("project manager") ||
                newObj.Roles.ToList().Contains("admin") && newObj.Roles.ToList().Contains("site manager"))
            {
                return false;
            }
            return true;

        }



    }
}
