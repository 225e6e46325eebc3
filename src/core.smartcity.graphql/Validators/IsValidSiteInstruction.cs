/*
 * Checks a SiteInstruction by running, through IsSatisfiedby, the two rules registered in the
 * constructor. The caller must have a non-null UserId in the current security context, and SiteId
 * must be non-null and non-empty. The returned result collects the failures of both rules.
 */
using FluentValidation;
using FluentValidation.Results;
using Selise.Ecap.Entities.PrimaryEntities;
using Selise.Ecap.Entities.PrimaryEntities.QA;
using Selise.Ecap.Entities.PrimaryEntities.SCM;
using Selise.Ecap.Entities.PrimaryEntities.SmartCity;
using Selise.Ecap.Entities.PrimaryEntities.SmartCity.QA.Cdp;
using Selise.Ecap.Entities.PrimaryEntities.SmartCity.QC;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.GraphQL.Entity;

namespace TagValidators
{
    public class IsValidSiteInstruction : ITagSpecificValidator<SiteInstruction>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly Selise.Ecap.Infrastructure.ISecurityContextProvider _siteToken;

        public IsValidSiteInstruction(IValidationRepository validationRepository, Selise.Ecap.Infrastructure.ISecurityContextProvider siteToken)
        {
            _validationRepository = validationRepository;
            _siteToken = siteToken;

            // ItemId is only the property this login rule hangs on, so its value is ignored and a
            // missing ItemId is not rejected here.
            RuleFor(model => model.ItemId).Cascade(CascadeMode.Stop).Must(IsLoginUser)
            .WithMessage("You are not LoggedIn user (IsValidSiteInstruction)");

            // Cascade Stop halts at NotNull for a null SiteId, which then reports its default
            // message; the custom text appears only for an empty value.
            RuleFor(model => model.SiteId).Cascade(CascadeMode.Stop).NotNull().NotEmpty()
                        .WithMessage("SiteId require (IsValidSiteInstruction)");
        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return _siteToken.GetSecurityContext().UserId != null;
        }

        public override ValidationResult IsSatisfiedby(SiteInstruction entity)
        {
            return base.Validate(entity);
        }
    }
}
