/*
 * Checks a SnProductWorkflowDocument: a signed-in user must be present, and the title, product,
 * file, workflow path and application ids must each pass ValidatorHelpers.IsValid. The constructor
 * declares the rules once, and IsSatisfiedby runs them in declaration order and returns all
 * failures together.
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
    public class IsASnProductWorkflowDocument : ITagSpecificValidator<SnProductWorkflowDocument>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public IsASnProductWorkflowDocument(IValidationRepository validationRepository, ISimpleLogger ecapLogger,
           SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // Matches only the exact runtime type, so an instance of a derived type passes with no
            // errors.
            When(model => model.GetType() == typeof(SnProductWorkflowDocument), () =>
            {
                // The missing-user failure is reported under ItemId, and because this rule is
                // declared first, its error comes first in the result.
                RuleFor(model => model.ItemId).Cascade(CascadeMode.StopOnFirstFailure)
                     .Must(IsLoginUser).WithMessage("You are not LoggedIn user");

                //Title
                RuleFor(p => p.Title).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED");

                //Product Id
                RuleFor(p => p.ProductId).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED");

                //File Id
                RuleFor(p => p.FileId).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED");

                //Workflow path Id
                RuleFor(p => p.WorkflowPathId).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED");

                //Application Id
                RuleFor(p => p.SnApplicationId).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED");
            });
        }

        /// <summary>
        /// Reads only siteToken.UserId, so the outcome is the same for every entity checked with
        /// this instance.
        /// </summary>
        bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null;
        }

        public override ValidationResult IsSatisfiedby(SnProductWorkflowDocument entity)
        {
            //Specify the model and the rule for this model
            return Validate(entity);
        }
    }
}
