/*
 * Checks a Job before it is accepted. The constructor registers FluentValidation rules for
 * reference number, title, employer, status and consultant, and IsSatisfiedby runs them all
 * through base.Validate, with error codes as messages. Several rules query the validation
 * repository: the reference number must not belong to another job, the employer ID must match a
 * stored Employer, and the consultant must load as a Person. Employer field rules run only when
 * EmployerPartial is present, so a missing employer gives one EMPLOYER_INFO_REQUIRED error instead
 * of a null dereference.
 */
using FluentValidation;
using FluentValidation.Results;
using Selise.Ecap.Entities;
using Selise.Ecap.Entities.PrimaryEntities.GeoLocation;
using Selise.Ecap.Entities.PrimaryEntities.JobPortal;
using Selise.Ecap.Entities.PrimaryEntities.PlatformDataService;
using Selise.Ecap.Entities.PrimaryEntities.Security;
using Selise.Ecap.Entities.PrimaryEntities.Users;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TagValidators
{
    public class IsABasicJobTagValidator : ITagSpecificValidator<Job>
    {

        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;
        public IsABasicJobTagValidator(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;
            RuleFor(model => model.ReferenceNumber).NotEmpty().WithMessage("REFERENCENUMBER_REQUIRED").Must((job, arg) => IsValidReferenceNumber(job, arg)).WithMessage("INVALID_REFERENCE_NUMBER");
            RuleFor(model => model.Title).NotEmpty().WithMessage("JOB_TITLE_REQUIRED");

            RuleFor(model => model.EmployerPartial).Cascade(CascadeMode.Stop).NotEmpty().WithMessage("EMPLOYER_INFO_REQUIRED");
            // Stop cascade keeps the repository lookup from running on an empty ID, and the When
            // clause skips this rule entirely when EmployerPartial is null, a case the rule above
            // already reports.
            RuleFor(model => model.EmployerPartial.ItemId).Cascade(CascadeMode.Stop).NotEmpty().WithMessage("EMPLOYER_ID_REQUIRED").Must(IsValidEmployer).WithMessage("INVALID_EMPLOYER").When(model => model.EmployerPartial != null);
            RuleFor(model => model.EmployerPartial.Name).Cascade(CascadeMode.Stop).NotEmpty().WithMessage("EMPLOYER_NAME_REQUIRED").When(model => model.EmployerPartial != null);
            // Status passes only if it exactly equals the name of JobStatus.Active or
            // JobStatus.InActive, so "Active" passes but "active" fails because the string
            // comparison is case-sensitive.
            RuleFor(model => model.Status).NotEmpty().WithMessage("STATUS_REQUIRED").Must(IsValidJobStatus).WithMessage("INVALID_JOB_STATUS");
            // With Stop cascade an empty consultant yields only CONSULTANT_REQUIRED and never
            // reaches the Person lookup.
            RuleFor(model => model.Consultant).Cascade(CascadeMode.Stop).NotEmpty().WithMessage("CONSULTANT_REQUIRED").Must(BeAnExistingPerson).WithMessage("INVALID_CONSULTANTS");
        }


        private bool IsValidReferenceNumber(Job job, string arg)
        {
            if (string.IsNullOrEmpty(arg))
            {
                return false;
            }
            // Excluding the job's own ItemId lets an existing job be validated again with its
            // unchanged reference number; a match on any other job marks the number as taken.
            return !validationRepository.GetItems<Job>(x => x.ReferenceNumber == arg && job.ItemId != x.ItemId).Any();
        }
        public override ValidationResult IsSatisfiedby(Job entity)
        {
            return base.Validate(entity);
        }

        private bool IsValidJobStatus(string arg)
        {
            if (arg == JobStatus.Active.ToString() || arg == JobStatus.InActive.ToString())
            {
                return true;
            }
            return false;
        }


        private bool IsValidFieldOfWorks(List<FieldOfWorkView> fieldOfWorks)
        {
            if (fieldOfWorks == null)
            {
                return false;
            }

            // Only one or two fields of work are accepted; an empty list or three or more entries
            // fail before any query.
            if (fieldOfWorks.Count < 1 || fieldOfWorks.Count > 2)
            {
                return false;
            }

            var itemIds = fieldOfWorks.Select(x => x.ItemId).ToList();
            var fieldOfWorksDb = validationRepository.GetItems<FieldOfWork>(x => itemIds.Contains(x.ItemId)).ToList();
            // Every given ID must match a stored FieldOfWork; for example, if one of two IDs is
            // unknown, one record comes back and 1 != 2 fails.
            if (fieldOfWorksDb.Count != itemIds.Count)
            {
                return false;
            }
            return true;
        }

        private bool BeAnExistingPerson(string personId)
        {
            if (string.IsNullOrEmpty(personId))
            {
                return false;
            }
            // Loads the full Person record by ID; a null result means no such person exists.
            var person = (Person)validationRepository.GetFullItemById(personId, nameof(Person), typeof(Person));
            if (person == null)
            {
                return false;
            }
            return true;
        }

        private bool IsValidEmployer(string itemID)
        {
            return validationRepository.GetItems<Employer>(x => itemID == x.ItemId).Any();
        }
    }
}
