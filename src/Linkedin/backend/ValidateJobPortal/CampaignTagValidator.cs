/*
 * Validates a TorveraCampaign by requiring a signed-in user and non-empty Name, Type, Status and
 * WorkflowInstance. The constructor registers every rule once, and IsSatisfiedby runs them all
 * through FluentValidation's Validate. The login check reads the injected security context during
 * validation, not at construction.
 */
using FluentValidation;
using Dalsalix.Ecap.Entities.PrimaryEntities.Torvera;
using Dalsalix.Ecap.GraphQL.Entity;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators
{
    public class IsATorveraCampaign : ITagSpecificValidator<TorveraCampaign>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;
        public IsATorveraCampaign(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;
            // The guard compares exact runtime types, so an instance of a subclass of
            // TorveraCampaign skips every rule below and validates with no errors.
            When(model => model.GetType() == typeof(TorveraCampaign), () =>
         {
            // The login rule and the required-Name rule below are separate rules, so a missing
            // user does not stop the Name check; both messages can appear together.
            RuleFor(model => model.Name).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
            RuleFor(p => p.Name).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED");
             RuleFor(p => p.Type).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED");
             RuleFor(p => p.Status).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED");
             RuleFor(p => p.WorkflowInstance).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED");
         });

        }
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(TorveraCampaign entity)
        {
            return Validate(entity);
        }
        /// <summary>
        /// Both arguments are ignored, so the result depends only on whether the current security
        /// context carries a non-null UserId.
        /// </summary>
        private bool IsLoginUser(Dalsalix.Ecap.GraphQL.Entity.EntityBase arg1, string arg2)
        {
            return siteToken.GetSecurityContext().UserId != null ? true : false;
        }
    }
}
