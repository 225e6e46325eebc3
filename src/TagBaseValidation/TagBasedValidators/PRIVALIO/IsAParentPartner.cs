/*
 * Checks that only logged-in users with the "admin" role can create or update a
 * PRIVALIOOrganization. The stored organization is looked up by ItemId. If none is found, the Name
 * must pass IsString and IsLengthMaxTwoFifty. If one is found, the Name must equal the stored
 * Name, so this rule rejects a rename even for an admin.
 */
using FluentValidation;
using FluentValidation.Results;
using Selise.Ecap.Entities.PrimaryEntities.PRIVALIO;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;
using System.Collections.Generic;
using TagValidators.MigratedFromWorkflow;
using System.Linq;

namespace TagValidators.TagBasedValidators.PRIVALIO
{
    public class IsAParentPartner : ITagSpecificValidator<PRIVALIOOrganization>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISecurityContextProvider _siteToken;
        public IsAParentPartner(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            _validationRepository = validationRepository;
            _siteToken = siteToken;

            // IsLoginUser ignores the ItemId and the entity and only tests for a UserId in the
            // security context.
            RuleFor(model => model.ItemId).Cascade(CascadeMode.Stop).Must(IsLoginUser).WithMessage("You are not LoggedIn user (IsAParentPartner)");

            RuleFor(model => model).Cascade(CascadeMode.Stop).Must(IsValidAddOrUpdateParentPartnerModel).WithMessage("It's either not a valid add or update parent partner model or you don't have enough permission (IsAParentPartner)");
        }

        public bool IsValidAddOrUpdateParentPartnerModel(PRIVALIOOrganization ParentPartner)
        {
            var existingParentPartner = _validationRepository
                    .GetItems<PRIVALIOOrganization>(x => x.ItemId == ParentPartner.ItemId).FirstOrDefault();

            // A stored record whose ItemId is null counts as missing, so the create checks apply.
            if (existingParentPartner == null || existingParentPartner.ItemId == null)
            {
                List<string> AllowedRole = new()
                {
                    "admin"
                };

                if(!IsAllowedToAddOrUpdatePartner(AllowedRole))
                {
                    return false;
                }
                return ValidatorHelpers.IsString(ParentPartner.Name) && ValidatorHelpers.IsLengthMaxTwoFifty(ParentPartner.Name);
            }
            // This list holds the same single role as the create path, so create and update need
            // the same permission.
            List<string> AllowedRoleForExsitingPartnerUpdate = new()
            {
                "admin"
            };

            if (!IsAllowedToAddOrUpdatePartner(AllowedRoleForExsitingPartnerUpdate))
            {
                return false;
            }
            // This is exact, case-sensitive string equality, so a change of letter case alone
            // fails; two null names are equal and pass.
            return (ParentPartner.Name == existingParentPartner.Name) ? true : false;
        }
        private bool IsAllowedToAddOrUpdatePartner(List<string> AllowedRoles)
        {
            List<string> UserRoles = _siteToken.GetSecurityContext().Roles.ToList();
            // Role names must match exactly, including case, because Intersect uses default string
            // equality.
            int matchingRoles = UserRoles.Intersect(AllowedRoles).Count();
            return matchingRoles > 0;

        }
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return _siteToken.GetSecurityContext().UserId != null;
        }
        public override ValidationResult IsSatisfiedby(PRIVALIOOrganization entity)
        {
            return Validate(entity);
        }
    }
}
