/*
 * Checks a ContactPerson entity before it is accepted. The constructor registers three independent
 * rules that apply only when the runtime type is exactly ContactPerson: the caller must be logged
 * in, the first name must be non-empty and the email must be non-empty. IsSatisfiedby runs them
 * through the inherited Validate and returns every failure collected.
 */
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;
using Selise.Ecap.Entities.PrimaryEntities.SB;
using FluentValidation;
using System;

namespace TagValidators
{      
    public class IsValidContactPerson : ITagSpecificValidator
    {          
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;
        
        public IsValidContactPerson(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;

            // This is an exact type comparison, so objects of any other type, subclasses included,
            // skip every rule and validate with no errors. The casts in ItemValidator's selectors
            // depend on this guard.
            When(model => model.GetType() == typeof(ContactPerson), ItemValidator);
        }

        bool IsNotNullOrEmpty(string arg)
        {                   
            return !string.IsNullOrEmpty(arg);
        }

        /// <summary>
        /// Ignores both the entity and the selected FirstName and passes whenever the current
        /// security context carries a non-null UserId, so the login failure is reported against
        /// FirstName even though the name's value plays no part.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, String arg2)
        {
            return (siteToken.GetSecurityContext()).UserId != null;
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
        
        private void ItemValidator()
        {
            RuleFor(model => ((ContactPerson) model).FirstName)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsLoginUser).WithMessage("You are not LoggedIn user");
            
            RuleFor(model => ((ContactPerson) model).FirstName)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsNotNullOrEmpty).WithMessage("First name require");
            
            RuleFor(model => ((ContactPerson) model).Email)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsNotNullOrEmpty).WithMessage("Email Require");
        }
    }
}
