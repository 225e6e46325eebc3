/*
 * Validates an ArcCampaign. The constructor stores its dependencies and registers five rules
 * inside an exact-type condition, and IsSatisfiedby runs them through Validate. A login check is
 * attached to Name, followed by required checks on Name, Type, Status and WorkflowInstance.
 */
using TagValidators;
using FluentValidation;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Entities.PrimaryEntities.Arc;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.Infrastructure;
using Selise.Ecap.Entities.PrimaryEntities.UltimateCampaign;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators
{
    public class IsAArcCampaign : ITagSpecificValidator<ArcCampaign>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;
        public IsAArcCampaign(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;
            // The exact GetType comparison means a subclass instance skips every rule and comes
            // back with no errors.
            When(model => model.GetType() == typeof(ArcCampaign), () =>
            {

                // Name only anchors this rule, because IsLoginUser ignores the value, so a missing
                // user is reported under Name. Stop applies within this rule alone, so Name's
                // required rule still runs after it fails.
                RuleFor(model => model.Name)
                    .Cascade(CascadeMode.Stop)
                    .Must(IsLoginUser).WithMessage("You are not LoggedIn user");

                RuleFor(p => p.Name)
                    .Cascade(CascadeMode.Stop)
                    .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED");

                RuleFor(p => p.Type)
                    .Cascade(CascadeMode.Stop)
                    .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED");

               
                RuleFor(p => p.Status)
                    .Cascade(CascadeMode.Stop)
                    .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED");

                RuleFor(p => p.WorkflowInstance)
                    .Cascade(CascadeMode.Stop)
                    .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED");


            });
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(ArcCampaign entity)
        {
            return Validate(entity);
        }
        /// <summary>
        /// True when the security context holds a UserId; both arguments are unused.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.GetSecurityContext().UserId != null;
        }
    }
}
