/*
 * Checks a SnProductWorkflowPath: a signed-in user must be present, and the product id, product
 * name, category, subcategory, workflow id and application id must each pass
 * ValidatorHelpers.IsValid. The constructor declares the rules, and IsSatisfiedby runs them and
 * returns every failure in one ValidationResult.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.OBTADEX;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.TagValidator;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators.TagBasedValidators.OBTADEX
{
    public class IsASnProductWorkflowPath : ITagSpecificValidator<SnProductWorkflowPath>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public IsASnProductWorkflowPath(IValidationRepository validationRepository, ISimpleLogger ecapLogger,
           SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // Applies only when the runtime type is exactly SnProductWorkflowPath, so derived
            // types are not checked.
            When(model => model.GetType() == typeof(SnProductWorkflowPath), () =>
            {
                // The login check is keyed on ProductId, which the next rule also checks. The
                // cascade covers one chain only, so with no user and a missing product id, two
                // errors appear under ProductId.
                RuleFor(model => model.ProductId).Cascade(CascadeMode.StopOnFirstFailure)
                     .Must(IsLoginUser).WithMessage("You are not LoggedIn user");

                //Product Id
                RuleFor(p => p.ProductId).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED");

                //Product name
                RuleFor(p => p.ProductName).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED");

                //Category
                RuleFor(p => p.Category).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED");

                //SubCategory
                RuleFor(p => p.SubCategory).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED");

                //WorkflowId
                RuleFor(p => p.WorkflowId).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED");

                //Application Id
                RuleFor(p => p.SnApplicationId).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED");
            });
        }

        /// <summary>
        /// Reads only siteToken.UserId; both parameters are ignored.
        /// </summary>
        bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null;
        }

        /// <summary>
        /// Runs every rule in declaration order and returns all failures; an empty error list means
        /// the entity is valid.
        /// </summary>
        public override ValidationResult IsSatisfiedby(SnProductWorkflowPath entity)
        {
            //Specify the model and the rule for this model
            return Validate(entity);
        }
    }
}
