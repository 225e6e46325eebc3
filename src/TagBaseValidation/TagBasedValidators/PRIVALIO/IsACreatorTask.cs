/*
 * Checks that a task column create or update comes from a logged-in user with the right to make
 * it. One rule needs a UserId in the security context. The other looks up the stored column by
 * ItemId. With no stored column the call is a create: the user must hold one of four roles and the
 * title must pass IsString and IsLengthMaxTwoFifty. Otherwise the user must be the creator or hold
 * one of those roles, and the title must be unchanged or pass the same checks.
 */
using FluentValidation;
using FluentValidation.Results;
using Selise.Ecap.Entities.PrimaryEntities.PRIVALIO.Task;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;
using System.Collections.Generic;
using TagValidators.MigratedFromWorkflow;
using System.Linq;

namespace TagValidators.TagBasedValidators.PRIVALIO
{
    public class IsACreatorTask : ITagSpecificValidator<PRIVALIOTaskColumn>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISecurityContextProvider _siteToken;
        public IsACreatorTask(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            _validationRepository = validationRepository;
            _siteToken = siteToken;

            // The predicate ignores both of its arguments and passes whenever the security context
            // has a UserId.
            RuleFor(model => model.ItemId).Cascade(CascadeMode.Stop).Must(IsLoginUser).WithMessage("You are not LoggedIn user (IsACreatorTask)");

            RuleFor(model => model).Cascade(CascadeMode.Stop).Must(IsValidAddOrUpdateContactModel).WithMessage("You don't have enough permission or the model is invalid (IsACreatorTask)");
        }

        private bool IsValidAddOrUpdateContactModel(PRIVALIOTaskColumn taskColumn)
        {
            var existingColumn = _validationRepository.GetItems<PRIVALIOTaskColumn>(x => x.ItemId == taskColumn.ItemId).FirstOrDefault();

            List<string> AllowedRole = new()
            {
                "admin",
                "internal sales manager",
                "internal sales",
                "internal ops",
            };

            // A stored record with a null ItemId is handled as if no record existed, so the create
            // path applies.
            if (existingColumn == null || existingColumn.ItemId == null)
            {
                var IsCreator = IsAllowdToCreateColumn(AllowedRole);
                var isValid = ValidatorHelpers.IsString(taskColumn.Title) && ValidatorHelpers.IsLengthMaxTwoFifty(taskColumn.Title);
                var allFalgs = IsCreator && isValid;
                return allFalgs;
            }
            // Either condition is enough: the creator may update without a listed role, and a role
            // holder may update a column someone else created.
            if (!IsCreator(existingColumn.CreatedBy) && !IsAllowdToCreateColumn(AllowedRole))
            {
                return false;
            }
            // An unchanged title is accepted without the helper checks, so a stored title that
            // would now fail them still passes when sent back as is.
            return existingColumn.Title == taskColumn.Title || (ValidatorHelpers.IsString(taskColumn.Title) && ValidatorHelpers.IsLengthMaxTwoFifty(taskColumn.Title));
        }
        private bool IsAllowdToCreateColumn(List<string> AllowedRoles)
        {
            List<string> UserRoles = _siteToken.GetSecurityContext().Roles.ToList();
            // Intersect uses default string equality, which is case-sensitive, so a role of
            // "Admin" does not match "admin".
            int matchingRoles = UserRoles.Intersect(AllowedRoles).Count();

            return matchingRoles > 0;

        }

        public bool IsCreator(string createdBy)
        {
            // With a null UserId the ?. yields null and null == true is false, so a caller with no
            // UserId is never the creator.
            return _siteToken.GetSecurityContext().UserId?.Equals(createdBy) == true;
        }
        public override ValidationResult IsSatisfiedby(PRIVALIOTaskColumn entity)
        {
            return Validate(entity);
        }
        public bool IsLoginUser(Selise.Ecap.GraphQL.Entity.EntityBase arg1, string arg2)
        {
            return _siteToken.GetSecurityContext().UserId != null;
        }
    }
}
