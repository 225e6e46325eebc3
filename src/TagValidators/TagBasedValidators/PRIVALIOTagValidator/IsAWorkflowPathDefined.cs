/*
 * Checks only that the current security context has a user id when a WorkflowPathDefined entity is
 * validated. The CountryName value the rule is attached to is never read. The constructor
 * registers the rule once, and IsSatisfiedby runs it through the inherited Validate, so an entity
 * of any other type comes back with no failures.
 */
using FluentValidation;
using Dalsalix.AppSuite.DataDefination.Core.Workflow;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.TagValidator;

namespace TagValidators.TagBasedValidators.PRIVALIO
{
    public class IsAWorkflowPathDefined : ITagSpecificValidator
    {
        private readonly SecurityContext siteToken;
        private readonly ISimpleLogger ecapLogger;
        private readonly IValidationRepository validationRepository;

        public IsAWorkflowPathDefined(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.siteToken = siteToken;
            this.ecapLogger = ecapLogger;
            this.validationRepository = validationRepository;
            // GetType() equality matches the exact runtime type, so a subclass of
            // WorkflowPathDefined skips the rule entirely.
            When(model => model.GetType() == typeof(WorkflowPathDefined), () =>
            {
                RuleFor(model => ((WorkflowPathDefined)model).CountryName)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(IsLoginUser)
                    .WithMessage("You are not LoggedIn user");
            });
        }
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null;
        }
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
