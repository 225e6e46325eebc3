/*
 * Validates a WorkflowDocument against a fixed set of field rules that the constructor registers
 * once with FluentValidation. The rules apply only when the object's runtime type is exactly
 * WorkflowDocument. IsSatisfiedby runs them through Validate and returns the ValidationResult.
 * Required text fields can fail with ERR_MSG_REQUIRED or a length error, optional fields are
 * checked only when present, and each failure carries one of the ERR_MSG_ codes.
 */
using FluentValidation;
using FluentValidation.Results;
using Selise.Ecap.Entities.PrimaryEntities.SLSN;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;

namespace TagValidators
{
    public class IsAWorkflowDocument : ITagSpecificValidator<WorkflowDocument>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;
        /// <summary>
        /// Both dependencies are stored before the rules are registered, and the rule set stays
        /// fixed for the life of the instance.
        /// </summary>
        public IsAWorkflowDocument(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;

            // This compares exact types, so an instance of a class derived from WorkflowDocument
            // gets no rules run and no failures.
            When(model => model.GetType() == typeof(WorkflowDocument), () =>
            {
                // The cascade stops at the first failed Must. A DocumentName that fails IsValid
                // reports only ERR_MSG_REQUIRED, and IsLengthMinOne is not evaluated. The same
                // pattern repeats for each required field down to SubCategory.
                RuleFor(p => p.DocumentName).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE");
                RuleFor(p => p.DocumentSource).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE");
                // The trailing When skips this rule for a null or empty DocumentType, so the
                // length check only sees non-empty values. DocumentId, ProcessingId and Type
                // follow the same shape.
                RuleFor(p => p.DocumentType).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE").When((p => !string.IsNullOrEmpty(p.DocumentType)));
                RuleFor(p => p.MarketName).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE");
                RuleFor(p => p.FormType).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE");
                RuleFor(p => p.Category).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE");
                RuleFor(p => p.SubCategory).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE");
                // For a non-empty DocumentUrl the length check runs first, and ERR_MSG_SITE_URL
                // can only be reported if it passes. A null or empty URL yields no failure.
                RuleFor(p => p.DocumentUrl).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE").Must(ValidatorHelpers.IsValidSiteUrl).WithMessage("ERR_MSG_SITE_URL").When((p => !string.IsNullOrEmpty(p.DocumentUrl)));
                // StorageFileId uses the same gating, with a GUID format check second that reports
                // ERR_MSG_GUID_STRING.
                RuleFor(p => p.StorageFileId).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE").Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_GUID_STRING").When((p => !string.IsNullOrEmpty(p.StorageFileId)));
                RuleFor(p => p.DocumentId).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE").When((p => !string.IsNullOrEmpty(p.DocumentId)));
                RuleFor(p => p.ProcessingId).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE").When((p => !string.IsNullOrEmpty(p.ProcessingId)));
                RuleFor(p => p.Type).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE").When((p => !string.IsNullOrEmpty(p.Type)));
                // The condition is the flag itself, so IsValidBoolean runs only when the flag is
                // true and a false flag is never checked. The three flags below behave the same
                // way.
                RuleFor(p => p.IsSignatureRequirement).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidBoolean).WithMessage("ERR_MSG_BOOLEAN").When((p => p.IsSignatureRequirement));
                RuleFor(p => p.IsApprovalRequirement).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidBoolean).WithMessage("ERR_MSG_BOOLEAN").When((p => p.IsApprovalRequirement));
                RuleFor(p => p.IsPrimaryPolicyholder).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidBoolean).WithMessage("ERR_MSG_BOOLEAN").When((p => p.IsPrimaryPolicyholder));
                RuleFor(p => p.IsSecondPolicyholder).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidBoolean).WithMessage("ERR_MSG_BOOLEAN").When((p => p.IsSecondPolicyholder));
                // Only an expiration date that has a value is checked, so null passes.
                RuleFor(p => p.DocumentExpirationDateTime).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_VALID_DATE").When((p => p.DocumentExpirationDateTime.HasValue));
            });
        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return this.siteToken.GetSecurityContext().UserId != null;
        }
        /// <summary>
        /// Delegates to Validate, so the result holds every failure from the constructor's rules
        /// for this entity.
        /// </summary>
        public override ValidationResult IsSatisfiedby(WorkflowDocument entity)
        {
            return this.Validate(entity);
        }
    }
}
