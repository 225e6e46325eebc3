/*
 * Validates an EquipmentAnnual entity through the typed validator base. One rule requires a
 * non-null UserId in the security context, and another requires SiteId to be neither null nor
 * empty. The two rules run independently, so an anonymous caller with an empty SiteId gets two
 * errors. IsSatisfiedby returns the result of running both.
 */
using FluentValidation;
using Selise.Ecap.Entities.PrimaryEntities.SmartCity;
using Selise.Ecap.GraphQL.Context;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;
using System;

namespace TagValidators
{
    public class IsValidEquipmentAnnual : ITagSpecificValidator<EquipmentAnnual>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;

        public IsValidEquipmentAnnual(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;
            // IsLoginUser takes the entity and the SiteId but reads neither.
            RuleFor(model => model.SiteId).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
            // The custom message belongs to NotEmpty only, so null gives the default NotNull error
            // and "" gives "SiteId name require".
            RuleFor(model => model.SiteId).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty().WithMessage("SiteId name require");
        }

        private bool IsNotNullOrEmpty(string[] clientModules)
        {
            return clientModules == null || (clientModules != null && clientModules.Length.Equals(0));
        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.GetSecurityContext().UserId != null;
        }
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EquipmentAnnual entity)
        {
            return Validate(entity);
        }
    }
}
