/*
 * Validates a SnProductWorkflowPath: the caller must be logged in, and the product, category,
 * workflow and application fields must each pass the shared required check. The constructor
 * registers the rules inside a condition on the exact runtime type, and IsSatisfiedby later runs
 * them through Validate. The login check depends only on the security context, not on the entity's
 * data.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Ecap.Entities.PrimaryEntities.OBTADEX;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;


namespace TagValidators
{
    // IsASnProductWorkflowPath
    public class IsASnProductWorkflowPath : ITagSpecificValidator<SnProductWorkflowPath>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;

        public IsASnProductWorkflowPath(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
             this.validationRepository = validationRepository;
             this.siteToken = siteToken;

            // The exact type comparison means a subclass of SnProductWorkflowPath skips all rules
            // and is reported as valid.
            When(model => model.GetType() == typeof(SnProductWorkflowPath), () =>
            {
                // This login rule and the next required rule are separate chains on ProductId, and
                // StopOnFirstFailure acts only within one chain. An anonymous caller who omits
                // ProductId therefore gets two ProductId errors: YOU_ARE_NOT_LOGGED_IN and
                // ERR_MSG_REQUIRED.
                RuleFor(model => model.ProductId).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("YOU_ARE_NOT_LOGGED_IN");
                RuleFor(p => p.ProductId).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED");
                RuleFor(p => p.ProductName).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED");
                RuleFor(p => p.Category).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED");
                RuleFor(p => p.SubCategory).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED");
                RuleFor(p => p.WorkflowId).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED");
                RuleFor(p => p.SnApplicationId).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED");
            });
        }

        /// <summary>
        /// Both arguments are unused, and the result is true whenever the current security context
        /// carries a UserId.
        /// </summary>
        private bool IsLoginUser(Dalsalix.Ecap.GraphQL.Entity.EntityBase arg1, string arg2)
        {
             return this.siteToken.GetSecurityContext().UserId != null;

        }

        /// <summary>
        /// Runs every registered rule and returns the aggregated result instead of throwing.
        /// </summary>
        public override ValidationResult IsSatisfiedby(SnProductWorkflowPath entity)
        {
            return Validate(entity);
        }

    }
}
