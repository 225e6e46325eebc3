/*
 * Validates a job project against stored data. The constructor registers rules that require the
 * embedded job's id and its employer's id, and confirm that both exist through the validation
 * repository. They also check that any listed application ids refer to stored job applications.
 * IsSatisfiedby runs these rules through Validate.
 */
using System.Linq;
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Ecap.Entities.PrimaryEntities.JobPortal;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;
using System.Collections.Generic;
using Dalsalix.Ecap.Entities.JobPortal;

namespace TagValidators
{
    public class IsAJobProjectTagValidator : ITagSpecificValidator<JobProject>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;

        public IsAJobProjectTagValidator(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;
            RuleFor(m => m.JobPartial._id)
                .NotEmpty().WithMessage("JOBPARTIAL_ID_REQUIRED")
                .Must(IsValidJobID).WithMessage("JOB_ID_NOT_VALID");
            RuleFor(m => m.JobPartial.EmployerPartial.ItemId)
                .NotEmpty().WithMessage("JOBPARTIAL_EMPLOYERPARTIAL_ID_REQUIRED")
                .Must(IsValidEmployerID).WithMessage("EMPLOYER_ID_NOT_VALID");
            RuleFor(m => m.ApplicationIds)
            .Must(IsValidApplicationId).WithMessage("INVALID_APPLICATIONID");
        }


        /// <summary>
        /// A null list passes. Otherwise all ids are fetched in one query, and each must match a
        /// JobApplication. For ["a","b"] with only "a" stored, 2 != 1 and INVALID_APPLICATIONID is
        /// reported. An empty list matches nothing and passes, since 0 == 0.
        /// </summary>
        private bool IsValidApplicationId(List<string>? arg)
        {
            if (arg == null) return true;
            var ss = validationRepository
                .GetItems<JobApplication>(x => arg!.Contains(x.ItemId)).ToList();
            return arg!.Count == ss.Count;
        }

        private bool IsValidEmployerID(string arg)
        {
            return validationRepository.GetItems<Employer>(x => x.ItemId == arg).Any();
        }

        private bool IsValidJobID(string arg)
        {
            return validationRepository.GetItems<Job>(x => x.ItemId == arg).Any();
        }
        public override ValidationResult IsSatisfiedby(JobProject entity)
        {
            return Validate(entity);
        }
    }
}
