/*
 * Rejects a Connection entity when no user is logged in. The rule on ChildEntityID passes only if
 * the injected SecurityContext has a non-null UserId. IsSatisfiedby runs the rule through
 * Validate.
 */
using FluentValidation;
using FluentValidation.Results;
using Selise.Ecap.Entity;
using Selise.Ecap.Infrastructure;
using Selise.Ecap.TagValidator;

namespace TagValidators.TagBasedValidators.PRIVALIO
{
    public class SupportingDocumentOfWorkflowPathDefined : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;
        public SupportingDocumentOfWorkflowPathDefined(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
            // Compares the exact runtime type, so subclasses of Connection and all other entities
            // get no failures from this rule.
            When(model => model.GetType() == typeof (Connection), ConnectionRule);
        }

        /// <summary>
        /// Both arguments are ignored, so the outcome depends only on the current user id and never
        /// on the ChildEntityID value.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null;
        }

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }

        private void ConnectionRule()
        {
            RuleFor(model => ((Connection)model).ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
        }
    }
}
