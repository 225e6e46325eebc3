/*
 * Lets a Connection tagged as an organization pass only when a user is logged in. One rule is
 * registered for objects whose exact type is Connection, and IsSatisfiedby runs it through
 * Validate. Other entity types get a result with no failures.
 */
using Selise.Ecap.Entities.Generic;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using FluentValidation;
using FluentValidation.Results;
using Selise.Ecap.Infrastructure;
using System.Linq.Expressions;

namespace TagValidators
{
    public class IsAnOrganization : ITagSpecificValidator
    {
        private readonly ISecurityContextProvider siteToken;
        private readonly IValidationRepository validationRepository;
        public IsAnOrganization(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.siteToken = siteToken;
            this.validationRepository = validationRepository;
            When(model => model.GetType() == typeof(Connection), () =>
            {
                // The rule is keyed on ParentEntityID only so the error has a property name, since
                // the check ignores the value.
                RuleFor(model => (model as Connection).ParentEntityID).Cascade(CascadeMode.Stop).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
            });

        }
        /// <summary>
        /// Passes for any non-null UserId in the current security context.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.GetSecurityContext().UserId != null;
        }
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
