/*
 * Checks a ProjectAction. Rules require target applications, a performer with an email, id and
 * name, and a project id. Each id or email is confirmed by querying the validation repository for
 * matching records. IsSatisfiedby runs these rules through Validate.
 */
using FluentValidation;
using Selise.Ecap.Entities.PrimaryEntities.JobPortal.Common;
using Selise.Ecap.GraphQL.TagValidator;
using System.Collections.Generic;
using System.Linq;
using Selise.Ecap.Entities.JobPortal;
using Selise.Ecap.Entities.PrimaryEntities.PlatformDataService;
using Selise.Ecap.SC.PPM.ToolKit.Constants.Common;
using Selise.Ecap.Entities.PrimaryEntities.JobPortal;
using Selise.Ecap.Infrastructure;
using Selise.Ecap.SC.PPM.ToolKit.Constants.Enums;

namespace TagValidators.TagBasedValidators.JobPortal
{
    public class IsAProjectActionTagValidator : ITagSpecificValidator<ProjectAction>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;
        public IsAProjectActionTagValidator(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;
            // NotEmpty fails on a null or empty list; IsApplicationsValid then confirms that every
            // referenced candidate and application exists.
            RuleFor(m => m.TargetApplications).NotEmpty().WithMessage("TARGETAPPLICATIONS_REQUIRED")
                .Must(IsApplicationsValid).WithMessage("ALL_APPLICAIONSID_ARE_NOT_VALID");
            RuleFor(m => m.PerformedBy).NotNull().WithMessage("PERFORMEDBY_REQUIRED");
            // The trailing When applies to both validators in this chain and skips them when
            // PerformedBy is null, so the email is never read through a null reference; the
            // NotNull rule above reports that case.
            RuleFor(m => m.PerformedBy.Email).NotEmpty().WithMessage("PERFORMEDBY_EMAIL_REQUIRED")
                .Must(IsPersonValid).WithMessage("PERSONEMAIL_NOT_VALID").When(m => m.PerformedBy != null);
            RuleFor(m => m.PerformedBy._id).NotEmpty().WithMessage("PERFORMEDBY_ID_REQUIRED")
                .Must(IsPersonIDValid).WithMessage("ID_NOT_VALID").When(m => m.PerformedBy != null);
            RuleFor(m => m.PerformedBy.Name).NotEmpty().WithMessage("PERFORMEDBY_NAME_REQUIRED").When(m => m.PerformedBy != null);
            RuleFor(m => m.ProjectId).NotEmpty().WithMessage("PROJECTID_REQUIRED")
                .Must(IsProjectIdValid).WithMessage("PROJECTID_NOT_VALID");
        }
        /// <summary>
        /// Returns true for null so that the NotEmpty rule alone reports it. Candidate ids are
        /// de-duplicated and application ids are not: for applications a1, a2, a3 with candidates
        /// c1, c1, c2, it needs 2 Candidate items and 3 JobApplication items returned.
        /// </summary>
        private bool IsApplicationsValid(List<JobApplicationPartial> arg)
        {
            if (arg == null) return true;
            List<string> candidateIds = (from i in arg select i.CandidatePartial._id).Distinct().ToList();
            List<string> jobApplicationsIDs = (from i in arg select i._id).ToList();

            var Candidates = validationRepository
                .GetItems<Candidate>(x => candidateIds.Contains(x.ItemId)).ToList();
            var Applications = validationRepository
                .GetItems<JobApplication>(x => jobApplicationsIDs.Contains(x.ItemId)).ToList();

            // Compares counts rather than sets, so the check passes when the number of items found
            // equals the number of ids requested.
            return Candidates.Count == candidateIds.Count && Applications.Count == jobApplicationsIDs.Count;
        }
        private bool IsProjectIdValid(string arg)
        {
            return validationRepository.GetItems<JobProject>(x => x.ItemId == arg).Any();
        }

        /// <summary>
        /// Email and id are checked separately, so PerformedBy passes even when they belong to two
        /// different Person records.
        /// </summary>
        private bool IsPersonIDValid(string arg)
        {
            return validationRepository.GetItems<Person>(x => x.ItemId == arg).Any();
        }
        private bool IsPersonValid(string arg)
        {
            return validationRepository.GetItems<Person>(x => x.Email == arg).Any();
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(ProjectAction entity)
        {
            return Validate(entity);
        }
    }
}
