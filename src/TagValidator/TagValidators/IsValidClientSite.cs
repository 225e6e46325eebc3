/*
 * Validates a ClientSite entity through the generic entity hook. When the runtime type is exactly
 * ClientSite, one rule requires a non-null UserId in the security context, and a second requires a
 * non-empty SiteName. IsSatisfiedby returns the combined errors, and any other entity type passes
 * with no errors.
 */
using FluentValidation;
using Selise.Ecap.Entities.PrimaryEntities.SmartCity;
using Selise.Ecap.GraphQL.Context;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;
using System;
using System.Linq.Expressions;

namespace TagValidators
{
    public class IsValidClientSite : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;

        public IsValidClientSite(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;
            When((model) => model.GetType() == typeof(ClientSite), () =>
            {
                // The SiteName value is not read; the check only asks the security context for a
                // user.
                RuleFor(model => ((ClientSite)model).SiteName).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
                // WithMessage sets only the NotEmpty message, so a null name gets NotNull's
                // default text and stops there, while "" gets "Site name require".
                RuleFor(model => ((ClientSite)model).SiteName).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty().WithMessage("Site name require");
            });
        }

        private bool IsNotNullOrEmpty(string[] clientModules)
        {
            return clientModules == null || (clientModules != null && clientModules.Length.Equals(0));
        }

        /// <summary>
        /// An empty-string UserId still passes, since only null fails.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.GetSecurityContext().UserId != null;
        }
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
