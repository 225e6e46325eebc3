/*
 * Holds two validators built the same way, one for Client entities and one for ContactPerson
 * entities. Each constructor registers its rules inside a condition that matches the exact entity
 * type, and IsSatisfiedby runs them with Validate. Both first require a user id in the security
 * context. They then require non-empty fields: the client name and at least one client module, or
 * the contact's first name and email. Entities of other types pass with no errors.
 */
using System;
using FluentValidation;
using FluentValidation.Results;
using Selise.Ecap.Infrastructure;
using Selise.Ecap.TagValidator;
using Selise.Ecap.Entity;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.SmartCity;

namespace TagValidators.TagBasedValidators.SmartCity
{
    public class IsValidClient : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;
        public IsValidClient(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
            When(model => model.GetType() == typeof(Client), () =>
            {

                // The login check is attached to ClientName only so that the rule has a property;
                // the name's value does not affect the outcome.
                RuleFor(model => ((Client)model).ClientName).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
                // WithMessage attaches only to NotEmpty. With a null name, NotNull fails with the
                // library's default message and the cascade mode stops NotEmpty from running, so
                // one error is raised, not two. An empty string passes NotNull and gets the custom
                // message.
                RuleFor(model => ((Client)model).ClientName).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty().WithMessage("Client name require");
                RuleFor(model => ((Client)model).ClientModules).Cascade(CascadeMode.StopOnFirstFailure).Must(IsNotNullOrEmpty).WithMessage("Client module require");
            });
        }
        /// <summary>
        /// A null or zero-length array fails. An array holding only null or empty strings still
        /// passes, because the elements are not inspected.
        /// </summary>
        private bool IsNotNullOrEmpty(string[] clientModules)
        {
            var result = clientModules == null || clientModules.Length.Equals(0);
            return !result;
        }
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null;
        }
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }

    public class IsValidContactPerson : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;
        public IsValidContactPerson(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
            // Matches the exact ContactPerson type only; subtypes and all other entities skip
            // these rules.
            When(model => model.GetType() == typeof(Selise.AppSuite.DataDefination.Core.PrimaryEntities.SB.ContactPerson), () =>
            {
                RuleFor(model => ((Selise.AppSuite.DataDefination.Core.PrimaryEntities.SB.ContactPerson)model).FirstName).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
                RuleFor(model => ((Selise.AppSuite.DataDefination.Core.PrimaryEntities.SB.ContactPerson)model).FirstName).Cascade(CascadeMode.StopOnFirstFailure).Must(IsNotNullOrEmpty).WithMessage("First name require");
                // Email is only checked for presence, not format. A single space passes because
                // IsNullOrEmpty does not treat whitespace as empty.
                RuleFor(model => ((Selise.AppSuite.DataDefination.Core.PrimaryEntities.SB.ContactPerson)model).Email).Cascade(CascadeMode.StopOnFirstFailure).Must(IsNotNullOrEmpty).WithMessage("Email Require");
            });
        }
        private bool IsNotNullOrEmpty(string arg)
        {
            return !string.IsNullOrEmpty(arg);
        }
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null;
        }
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }

}
