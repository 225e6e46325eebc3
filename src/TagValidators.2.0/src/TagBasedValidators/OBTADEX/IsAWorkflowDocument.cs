/*
 * Declares validation rules for a workflow document and runs them through IsSatisfiedby. The
 * constructor stores its three dependencies and registers every rule once, so each IsSatisfiedby
 * call reuses that same rule set against the entity passed in. Required text fields are checked
 * for presence and then for minimum length. Optional text fields, the flags and the expiration
 * date are checked only when they are supplied or set.
 */
using System;
using FluentValidation;
using Dalsalix.Ecap.TagValidator;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.Entity;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.OBTADEX;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators.TagBasedValidators.OBTADEX
{
    /// <summary>
    /// Rules are registered with When and RuleFor from the base type and run by Validate, so they
    /// exist as soon as construction finishes.
    /// </summary>
    public class IsAWorkflowDocument : ITagSpecificValidator<WorkflowDocument>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        /// <summary>
        /// Read only by IsLoginUser, which checks whether this security context carries a user id.
        /// </summary>
        private readonly SecurityContext siteToken;
        public IsAWorkflowDocument(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // The comparison is on the exact runtime type, so an instance of a type derived from
            // WorkflowDocument matches none of these rules and validates with no failures.
            When(model => model.GetType() == typeof(WorkflowDocument), () =>
            {
                // StopOnFirstFailure skips the minimum-length check once IsValid fails, so a field
                // reports at most one of the two error codes; the same pattern repeats for the
                // other required fields below.
                RuleFor(p => p.DocumentName).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                   .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE");
                RuleFor(p => p.DocumentSource).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                           .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE");
                // Optional field: a null or empty DocumentType produces no failure, and only a
                // non-empty value reaches the length check.
                When(p => !string.IsNullOrEmpty(p.DocumentType), () =>
                {
                    RuleFor(p => p.DocumentType).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE");
                });
                RuleFor(p => p.MarketName).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                           .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE");
                RuleFor(p => p.FormType).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                           .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE");
                RuleFor(p => p.Category).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                           .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE");
                RuleFor(p => p.SubCategory).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                           .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE");
                When(p => !string.IsNullOrEmpty(p.DocumentUrl), () =>
                {
                    // The length check runs before the site URL check, so a value that fails the
                    // first never also gets ERR_MSG_SITE_URL.
                    RuleFor(p => p.DocumentUrl).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                         .Must(ValidatorHelpers.IsValidSiteUrl).WithMessage("ERR_MSG_SITE_URL");
                });
                When(p => !string.IsNullOrEmpty(p.StorageFileId), () =>
                {
                    // A non-empty StorageFileId must also pass the GUID-string check, reported as
                    // ERR_MSG_GUID_STRING.
                    RuleFor(p => p.StorageFileId).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                         .Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_GUID_STRING");
                });

                When(p => !string.IsNullOrEmpty(p.DocumentId), () =>
                {
                    RuleFor(p => p.DocumentId).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE");
                });
                When(p => !string.IsNullOrEmpty(p.ProcessingId), () =>
                {
                    RuleFor(p => p.ProcessingId).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE");
                });
                When(p => !string.IsNullOrEmpty(p.Type), () =>
                {
                    RuleFor(p => p.Type).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE");
                });
                // Each flag is checked only while it is true; a false value registers no failure
                // for that property.
                When(p => p.IsSignatureRequirement, () =>
                {
                    RuleFor(p => p.IsSignatureRequirement).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidBoolean).WithMessage("ERR_MSG_BOOLEAN");
                });
                When(p => p.IsApprovalRequirement, () =>
                {
                    RuleFor(p => p.IsApprovalRequirement).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidBoolean).WithMessage("ERR_MSG_BOOLEAN");
                });


                When(p => p.IsPrimaryPolicyholder, () =>
                {
                    RuleFor(p => p.IsPrimaryPolicyholder).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidBoolean).WithMessage("ERR_MSG_BOOLEAN");
                });
                When(p => p.IsSecondPolicyholder, () =>
                {
                    RuleFor(p => p.IsSecondPolicyholder).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidBoolean).WithMessage("ERR_MSG_BOOLEAN");
                });
                // A null expiration date is skipped entirely, and only a set value goes through
                // the date check.
                When(p => p.DocumentExpirationDateTime.HasValue, () =>
            {
                RuleFor(p => p.DocumentExpirationDateTime).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_VALID_DATE");
            });
            });
        }
        /// <summary>
        /// Ignores both arguments and returns true only when the stored security context has a
        /// non-null UserId.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null;
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(WorkflowDocument entity)
        {
            // Validate runs every registered rule and gathers all failures into one result, rather
            // than stopping at the first property that fails.
            return Validate(entity);
        }
    }
}
