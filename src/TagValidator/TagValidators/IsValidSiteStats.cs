/*
 * Validates a SiteStats entity through the typed validator base. One rule requires a non-null
 * UserId from the security context, and another requires a non-empty SiteId. Both run on every
 * call, and IsSatisfiedby returns their joined errors.
 */
using FluentValidation;
using Selise.Ecap.Entities.PrimaryEntities.SmartCity;
using Selise.Ecap.GraphQL.Context;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;

namespace TagValidators
{
    public class IsValidSiteStats : ITagSpecificValidator<SiteStats>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISecurityContextProvider _siteToken;

        public IsValidSiteStats(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            _validationRepository = validationRepository;
            _siteToken = siteToken;
            // The SiteId value is not used by IsLoginUser; it only anchors the error.
            RuleFor(model => model.SiteId).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user (IsValidEquipment)");
            // Null SiteId stops at NotNull with the default message, and an empty one fails
            // NotEmpty with this text.
            RuleFor(model => model.SiteId).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty().WithMessage("SiteId require (IsValidEquipment)");
        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return _siteToken.GetSecurityContext().UserId != null;
        }
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(SiteStats entity)
        {
            return Validate(entity);
        }
    }
}
