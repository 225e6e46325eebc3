/*
 * Checks a SnProductWorkflowDocument before it is accepted: the caller must be logged in, and the
 * title and the four identifier fields must each pass the shared required check. The rules are
 * built in the constructor, and IsSatisfiedby runs every one of them, collecting an error for each
 * property that fails.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Ecap.Entities.PrimaryEntities.OBTADEX;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;


namespace TagValidators
{
    // IsASnProductWorkflowDocument
    public class IsASnProductWorkflowDocument : ITagSpecificValidator<SnProductWorkflowDocument>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;

        public IsASnProductWorkflowDocument(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
             this.validationRepository = validationRepository;
             this.siteToken = siteToken;

            When(model => model.GetType() == typeof(SnProductWorkflowDocument), () =>
            {
                // IsLoginUser ignores the ItemId value, so this rule only tests the session, and
                // its error is reported under ItemId.
                RuleFor(model => model.ItemId).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("YOU_ARE_NOT_LOGGED_IN");
                // Each property has its own rule, so every failing field is reported rather than
                // just the first; for example, a document missing both Title and FileId yields two
                // ERR_MSG_REQUIRED errors.
                RuleFor(p => p.Title).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED");
                RuleFor(p => p.ProductId).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED");
                RuleFor(p => p.FileId).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED");
                RuleFor(p => p.WorkflowPathId).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED");
                RuleFor(p => p.SnApplicationId).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED");
            });
        }

        /// <summary>
        /// Ignores both arguments and reads the current security context, passing whenever a UserId
        /// is present, whatever the entity holds.
        /// </summary>
        private bool IsLoginUser(Dalsalix.Ecap.GraphQL.Entity.EntityBase arg1, string arg2)
        {
             return this.siteToken.GetSecurityContext().UserId != null;

        }

        /// <summary>
        /// Returns the result without throwing, so callers must inspect it for errors.
        /// </summary>
        public override ValidationResult IsSatisfiedby(SnProductWorkflowDocument entity)
        {
            return Validate(entity);
        }

    }
}
