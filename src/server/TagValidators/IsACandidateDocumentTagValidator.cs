/*
 * Checks a CandidateDocument record. The constructor registers rules for name, size, file ID,
 * candidate, uploader, type and upload date, and IsSatisfiedby runs them through base.Validate.
 * The candidate and uploader are checked against the repository: CandidateId must match a stored
 * Candidate, and the uploader must match a User by ItemId and, in a separate rule, by email.
 * Uploader fields are read through null-guarded selectors, so a missing UploadBy produces
 * required-field errors under the overridden property paths rather than an exception.
 */
using FluentValidation;
using FluentValidation.Results;
using Selise.Ecap.Entities;
using Selise.Ecap.Entities.JobPortal;
using Selise.Ecap.Entities.PrimaryEntities.GeoLocation;
using Selise.Ecap.Entities.PrimaryEntities.Security;
using Selise.Ecap.Entities.PrimaryEntities.Users;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;
using Selise.Ecap.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;
using Selise.Ecap.Entities.PrimaryEntities.JobPortal;


namespace TagValidators
{
    public class IsACandidateDocumentTagValidator : ITagSpecificValidator<CandidateDocument>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;

        public IsACandidateDocumentTagValidator(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;

            RuleFor(model => model.Name).NotEmpty().WithMessage("NAME_REQUIRED");
            RuleFor(model => model.SizeInKB).NotEmpty().WithMessage("SIZE_REQUIRED");
            RuleFor(model => model.FileId).NotEmpty().WithMessage("EMAIL_REQUIRED");
            RuleFor(model => model.FileId).NotEmpty().WithMessage("FILEID_REQUIRED");
            RuleFor(model => model.CandidateId).NotEmpty().WithMessage("CANDIDATE_ID_REQUIRED").Must(BeAnExistingCandidate).WithMessage("INVALID_CANDIDATE");
            // When UploadBy is null the selector yields null and NotEmpty fails;
            // OverridePropertyName supplies the error key because a conditional expression has no
            // member path to name it by.
            RuleFor(model => model.UploadBy != null ? model.UploadBy._id : null).NotEmpty().WithMessage("USERID_REQUIRED").Must(BeAnExistingUser).WithMessage("INVALID_USER").OverridePropertyName("UploadBy._id");
            // Only the four listed uppercase codes pass; a null type or a lowercase one such as
            // "cv" fails with INVALID_TYPE, since there is no separate required check.
            RuleFor(model => model.Type).Must(IsValidTypes).WithMessage("INVALID_TYPE");
            RuleFor(model => model.UploadBy != null ? model.UploadBy.Name : null).NotNull().NotEmpty().WithMessage("MUST_HAVE_UPLOADER_NAME").OverridePropertyName("UploadBy.Name");
            RuleFor(model => model.UploadDate).NotNull().NotEmpty().WithMessage("UPLOAD_DATE_REQUIRED");
            // Looks up a User by exact email, independently of the ItemId lookup in the uploader
            // ID rule.
            RuleFor(model => model.UploadBy != null ? model.UploadBy.Email : null).NotEmpty().WithMessage("USERID_REQUIRED").Must(BeAnExistingUserByEmail).WithMessage("INVALID_USER").OverridePropertyName("UploadBy.Email");
        }

        private bool IsValidTypes(string arg)
        {
            List<string> Types = new List<string>() { "CV", "DIPLOMA", "CERTIFICATE", "OTHER" };
            return Types.Contains(arg);
        }
        private bool BeAnExistingUser(string userId)
        {
            // Any User whose ItemId equals the given value makes the check pass.
            return validationRepository.GetItems<User>(x => userId == x.ItemId).Any();
        }
        private bool BeAnExistingUserByEmail(string email)
        {
            return validationRepository.GetItems<User>(x => email == x.Email).Any();
        }
        private bool BeAnExistingCandidate(string CandidateId)
        {
            // Any stored Candidate with a matching ItemId makes the check pass.
            return validationRepository.GetItems<Candidate>(x => CandidateId == x.ItemId).Any();
        }
        public override ValidationResult IsSatisfiedby(CandidateDocument entity)
        {
            return base.Validate(entity);
        }
    }
}
