/*
 * Rejects a WorkflowPathDefined entity when no user is signed in, and lets other entity types
 * through with no rules applied. The constructor registers the check, and IsSatisfiedby runs it
 * through Validate.
 */
using FluentValidation;
using Dalsalix.Ecap.Entities.PrimaryEntities.PlatformDataService;
using Dalsalix.Ecap.GraphQL.Entity;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Entities.Workflow;
using Dalsalix.Ecap.Infrastructure;

namespace TagValidators
{
    public class IsAWorkflowPathDefined : ITagSpecificValidator
    {
        private readonly ISecurityContextProvider siteToken;
        private readonly IValidationRepository validationRepository;
        public IsAWorkflowPathDefined(IValidationRepository validationRepository,ISecurityContextProvider siteToken)
        {
            this.siteToken = siteToken;
            this.validationRepository = validationRepository;
            When(model => model.GetType() == typeof(WorkflowPathDefined), () =>
            {
                // IsLoginUser never reads CountryName, so an empty or null country name does not
                // fail here. Only a null UserId adds "You are not LoggedIn user".
                RuleFor(model => ((WorkflowPathDefined)model).CountryName).Cascade(CascadeMode.Stop).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
            });
        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            // The security context is read on each validation, so the outcome depends on the user
            // at the moment of the call.
            return siteToken.GetSecurityContext().UserId == null ? false : true;
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
