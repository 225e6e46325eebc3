/*
 * Checks a DocumentRequest before it is accepted. The constructor registers rules that require a
 * candidate id matching a stored Candidate, a mail subject, a language, and non-null IsDone and
 * TimeOfRequest values. IsSatisfiedby runs them through Validate and returns all failures at once.
 */
using FluentValidation;
using FluentValidation.Results;
using Selise.Ecap.Entities.PrimaryEntities.JobPortal;
using Selise.Ecap.Entities.PrimaryEntities.JobPortal.project_management;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;
using System;
using System.Linq;

namespace TagValidators
{
    public class IsADocumentRequestTagValidator : ITagSpecificValidator<DocumentRequest>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;

        public IsADocumentRequestTagValidator(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;

            // The presence check and the candidate lookup share one rule chain, so each failure
            // keeps its own message.
            RuleFor(model => model.CandidateId).NotEmpty().WithMessage("CANDIDATEID_REQUIRED")
                .Must(BeAnExistingCandidate).WithMessage("INVALID_CANDIDATE");
            RuleFor(m => m.MailSubject).NotEmpty().WithMessage("MAILSUBJECT_REQUIRED");
            RuleFor(m => m.Language).NotEmpty().WithMessage("LANGUAGE_REQUIRED");
            RuleFor(m => m.IsDone).NotNull().WithMessage("ISDONE_REQUIRED");
           RuleFor(m => m.TimeOfRequest).NotNull().WithMessage("INVALID_TIMEOFREQUEST");
        }
        private bool IsValidDateTime(DateTime requestDateTime)
        {
            var date = requestDateTime.Date;
            return true;
        }
        /// <summary>
        /// True when any stored Candidate has an ItemId equal to the given id.
        /// </summary>
        private bool BeAnExistingCandidate(string CandidateId)
        {
            return validationRepository.GetItems<Candidate>(x => CandidateId == x.ItemId).Any();
        }
       
        public override ValidationResult IsSatisfiedby(DocumentRequest entity)
        {
            return this.Validate(entity);
        }
    }
}
