/*
 * Checks a request to create an organization. The caller must be a stored User with the
 * broker_admin or insurer_admin role, and the requester display name must pass a validity check.
 * The request's approval state must also match whether it already exists in the repository. The
 * permission and state checks query the validation repository and security context each time
 * validation runs.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Ecap.Entities.PrimaryEntities.Giraffe;
using Dalsalix.Ecap.Entities.PrimaryEntities.Security;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;
using System.Linq;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators
{
    public class PendingOrganizationApprovalTagValidator : ITagSpecificValidator<GiOrganizationCreationApproval>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;

        public PendingOrganizationApprovalTagValidator(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;
            // CreatedBy is passed to the predicate, but the decision rests only on the calling
            // user's identity and stored roles.
            RuleFor(r => r.CreatedBy).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(HasPermissionToCreateOrganizationRequest)
                .WithMessage("You don't have enough permission to create organization");
            RuleFor(r => r.RequestedUserDisplayName)
                .Must(ValidatorHelpers.IsValid)
                .WithMessage("Inlvaid user display name found");

            // Whole-object rule: its outcome depends on both the stored data and the request's own
            // Approved and Status values.
            RuleFor(r => r).Must(IsPreApproved).WithMessage("Request can't be already approved");
            RuleFor(r => r.Organization).Must(IsValidOrganization).WithMessage("Invalid organization data provided");
        }
        public override ValidationResult IsSatisfiedby(GiOrganizationCreationApproval approval)
        {
            return base.Validate(approval);
        }

        /// <summary>
        /// The request counts as new when no stored approval has this ItemId, or when the match
        /// found has a null ItemId.
        /// </summary>
        private bool IsCreatingNewApprovalRequest(string ItemId)
        {
            var validGiOrganizationCreationApproval = validationRepository.GetItems<GiOrganizationCreationApproval>(a => a.ItemId == ItemId)
                .FirstOrDefault();
            return validGiOrganizationCreationApproval == null || validGiOrganizationCreationApproval.ItemId == null;
        }

        /// <summary>
        /// For example, a new request with Approved false and Status "PENDING" passes, while
        /// "APPROVED" fails. A stored request passes only if its Status is not "PENDING", and the
        /// comparison is exact and case-sensitive.
        /// </summary>
        private bool IsPreApproved(GiOrganizationCreationApproval approval)
        {
            if (IsCreatingNewApprovalRequest(approval.ItemId))
            {
                return !approval.Approved && approval.Status == "PENDING";
            }

            return approval.Status != "PENDING";
        }

        private bool HasPermissionToCreateOrganizationRequest(string CreatedBy)
        {
            var callerUserId = siteToken.GetSecurityContext().UserId;
            // A missing or blank caller id fails before any repository lookup.
            if (string.IsNullOrWhiteSpace(callerUserId))
            {
                return false;
            }
            var approval = validationRepository.GetItems<User>(x => x.ItemId == callerUserId)
                .FirstOrDefault();

            // Callers with no matching stored User, or whose stored record has a null ItemId, are
            // refused.
            if (approval == null || approval.ItemId == null)
            {
                return false;
            }

            var roles = approval.Roles.ToList();
            // IndexOf >= 0 tests membership; either role alone is enough.
            return (roles.IndexOf("broker_admin") >= 0 || roles.IndexOf("insurer_admin") >= 0);
        }

        private bool IsValidOrganization(GiOrganization giOrganization)
        {
            // Accepts any organization, including null, so the rule on Organization never adds an
            // error.
            return true;
        }
    }
}
