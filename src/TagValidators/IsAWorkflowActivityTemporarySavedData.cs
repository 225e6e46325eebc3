/*
 * Validates a WorkflowActivityTemporarySavedData against both the entity and the caller's security
 * context. IsSatisfiedby runs the rules built in the constructor, which require a logged-in user
 * and a well-formed ItemId.
 */
using FluentValidation;
using FluentValidation.Results;
using Selise.Ecap.Entities.PrimaryEntities.PlatformDataService;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;
using TagValidators.MigratedFromWorkflow;




namespace TagValidators
{
    public class IsAWorkflowActivityTemporarySavedData : ITagSpecificValidator<WorkflowActivityTemporarySavedData>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;

        public IsAWorkflowActivityTemporarySavedData(IValidationRepository validationRepository, ISecurityContextProvider siteToken) : base()
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;
            When(model => model.GetType() == typeof(WorkflowActivityTemporarySavedData), () =>
            {

                // ItemId serves only as a hook here: IsLoginUser ignores the entity and the value,
                // and checks that the current security context has a UserId.
                RuleFor(model => model.ItemId)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(IsLoginUser).WithMessage("YOU_ARE_NOT_LOGGED_IN");

                // This is a separate rule on the same property, so the cascade setting of the
                // login rule does not cut it short. A caller who is not logged in can get both
                // YOU_ARE_NOT_LOGGED_IN and ItemId codes.
                RuleFor(p => p.ItemId)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                    .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                    .Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_INVALID_ID");

            });

        }

        /// <summary>
        /// Reads the security context on each evaluation, so the result reflects the caller at
        /// validation time, not at construction.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.GetSecurityContext().UserId != null;
        }

        public override ValidationResult IsSatisfiedby(WorkflowActivityTemporarySavedData entity)
        {
            return Validate(entity);
        }
    }
}
