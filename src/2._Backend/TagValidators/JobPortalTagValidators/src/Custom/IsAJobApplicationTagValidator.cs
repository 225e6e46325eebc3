/*
 * Checks a job application before it is accepted. The constructor registers rules that require a
 * job id and a candidate id, look up the job, candidate, consultants, user and person ids through
 * the validation repository, and limit the status to a fixed range. IsSatisfiedby runs these rules
 * through Validate and returns the collected failures, so each failed check contributes its own
 * message code.
 */
using System.Linq;
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Ecap.Entities.PrimaryEntities.JobPortal;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;
using System.Collections.Generic;
using Dalsalix.Ecap.Entities.PrimaryEntities.Security;
using Dalsalix.Ecap.Entities.PrimaryEntities.PlatformDataService;
using System;
using Dalsalix.Ecap.Entities.PrimaryEntities.JobFeed;
using Dalsalix.Ecap.Entities.PrimaryEntities.JobPortal.Meta;
using Dalsalix.Ecap.Entities.JobPortal;

namespace TagValidators
{
    public class IsAJobApplicationTagValidator : ITagSpecificValidator<JobApplication>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;

        public IsAJobApplicationTagValidator(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;
            RuleFor(m => m.JobId)
                .NotEmpty().WithMessage("JOBID_REQUIRED")
                .Must(IsValidJob).WithMessage("INVALID_JOB");
            RuleFor(m => m.CandidatePartial._id)
                .NotEmpty().WithMessage("CANDIDATEID_REQUIRED")
                .Must(IsValidCandidate).WithMessage("INVALID_CANDIDATE");
            RuleFor(m => m.Status)
                .Must(IsValidStatus).WithMessage("STATUS_NOT_VALID");
            RuleFor(m => m.CandidatePartial.Consultants)
                .Must(IsAValidPerson).WithMessage("INVALID_CONSULTANTS");
            RuleFor(m => m.CandidatePartial.UserId).Must(IsAValidUser).WithMessage("INVALID_USER");
            RuleFor(m => m.CandidatePartial.PersonId).Must(IsAValidPerson).WithMessage("INVALID_USER"); ;
        }
        private bool IsAValidPerson(string? arg)
        {
            return validationRepository
                  .GetItems<Person>(x => x.ItemId == arg).Any();
        }
        private bool IsAValidUser(string? arg)
        {
            return validationRepository
                  .GetItems<User>(x => x.ItemId == arg).Any();
        }

        /// <summary>
        /// Every consultant id must match a stored Person. All ids are looked up in one query, and
        /// the number of matches is compared with the number of ids. A null list counts as empty,
        /// so 0 ids and 0 matches pass. If one Person has ItemId a, the ids [a, a] fail because 2
        /// != 1.
        /// </summary>
        private bool IsAValidPerson(List<PersonPartial>? arg)
        {
            var consultantsIds = (arg ?? new List<PersonPartial>()).Select(i => i._id).ToList();
            var s=validationRepository
                    .GetItems<Person>(x => consultantsIds.Contains(x.ItemId)).ToList();
            return consultantsIds.Count == s.Count;
        }

        private bool IsValidCandidate(string arg)
        {
            return validationRepository.GetItems<Candidate>(x => x.ItemId == arg).Any();
        }

        private bool IsValidJob(string arg)
        {
            return validationRepository.GetItems<Job>(x => x.ItemId == arg).Any();
        }
        /// <summary>
        /// Accepts only the integers 1 through 11, so a status of 0 or 12 yields STATUS_NOT_VALID.
        /// </summary>
        private bool IsValidStatus(int arg)
        {
            return new List<int> { 1,2,3,4,5,6,7,8,9,10,11 }.Contains(arg);
        }
        /// <summary>
        /// Returns the combined result of every rule registered in the constructor.
        /// </summary>
        public override ValidationResult IsSatisfiedby(JobApplication entity)
        {
            return Validate(entity);
        }
    }
}
