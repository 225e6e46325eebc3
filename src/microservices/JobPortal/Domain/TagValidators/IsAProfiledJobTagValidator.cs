/*
 * Decides whether a Job is complete enough to be tagged as profiled. The constructor registers
 * seven rules on Job fields, and each requires a non-empty value. All but Keywords then apply a
 * Must predicate, which checks the value against fixed code lists or, for field of works, against
 * the validation repository. The two-argument predicates receive the Job being validated as their
 * first argument. IsSatisfiedby runs the rules through the base Validate and returns the
 * upper-case message codes as failures.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Ecap.Entities.PrimaryEntities.JobPortal;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TagValidators
{
    /// <summary>
    /// Validates a profiled job by checking that all required fields are present and have valid values
    /// and that the associated model exists.
    /// </summary>
    public class IsAProfiledJobTagValidator : ITagSpecificValidator<Job>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;

        /// <summary>
        /// Initializes a new instance of the <see cref="IsAProfiledJobTagValidator"/> class.
        /// </summary>
        /// <param name="validationRepository">The validation repository.</param>
        /// <param name="siteToken">The site siteToken provider.</param>
        public IsAProfiledJobTagValidator(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {

            this.validationRepository = validationRepository;
            this.siteToken = siteToken;

            RuleFor(model => model.FieldOfWorks)
                .NotEmpty().WithMessage("FIELD_OF_WORKS_REQUIRED")
                .Must(IsValidFieldOfWorks).WithMessage("INVALID_FIELD_OF_WORKS");
            RuleFor(model => model.SalaryRanges)
                .NotEmpty().WithMessage("SALARY_RANGE_REQUIRED")
                .Must(IsValidSalaryRange)
                .WithMessage("INVALID_SALARY_RANGE");
            RuleFor(model => model.Budget)
                .NotEmpty().WithMessage("BUDGET_REQUIRED")
                .Must(IsValidBudget).WithMessage("INVALID_BUDGET");
            RuleFor(model => model.Languages)
                .NotEmpty().WithMessage("LANGUAGES_REQUIRED")
                .Must(IsValidLanguages).WithMessage("INVALID_LANGUAGES");
            RuleFor(model => model.Type)
                .NotEmpty().WithMessage("TYPE_REQUIRED")
                .Must(IsValidType).WithMessage("INVALID_TYPE");
            // Keywords only have to be present. Their content is not checked against any list.
            RuleFor(model => model.Keywords)
                .NotEmpty().WithMessage("KEYWORDS_REQUIRED");
            RuleFor(model => model.Leadership)
                .NotEmpty().WithMessage("LEADERSHIP_REQUIRED")
                .Must(IsValidLeaderShip).WithMessage("INVALID_LEADERSHIP");
        }

        private bool IsValidLeaderShip(string arg)
        {
            List<string> values = new() { "A_0_M", "B_UPTO_20M", "C_OVER_20M" };
            return values.Contains(arg);
        }

        private bool IsValidSalaryRange(Job arg1, List<string> arg2)
        {
            List<string> validSalaryRanges = new List<string>  { "UP_TO_130k", "130k_TO_160k", "160k_TO_200k",
                "200k_TO_250k", "OVER_250k" };
            return arg2 != null && arg2.All(x => validSalaryRanges.Contains(x));
        }

        private bool IsValidRating(Job arg1, string arg2)
        {
            return new List<string> { "A_8_YEARS", "B_5_YEARS", "C_3_YEARS" }.Contains(arg2);
        }

        private bool IsValidBudget(Job arg1, string arg2)
        {
            return new List<string> { "A_0_TO_100K", "B_UPTO_15M", "C_OVER_15M" }.Contains(arg2);
        }

        /// <summary>
        /// Every language needs a Name from the five listed languages and a ProficiencyLevel from
        /// the three listed levels, and both comparisons are case-sensitive. The two conditions are
        /// checked separately over the whole list, so one bad entry in either column fails it. A
        /// null or empty list fails.
        /// </summary>
        private bool IsValidLanguages(Job arg1, List<LanguageSkill> arg2)
        {
            if (arg2 == null || arg2.Count == 0) {
                return false;
            }
            List<string> validLanguages = new List<string> { "GERMAN", "ENGLISH", "FRENCH", "ITALIAN", "SPANISH" };
            List<string> validSkills = new List<string> { "NATIVE", "FLUENT", "MODERATE" };
            var f = arg2.Select(x => x.Name).All(x => validLanguages.Contains(x));
            var f1 = arg2.Select(x => x.ProficiencyLevel).All(x => validSkills.Contains(x));
            return f && f1;
        }

        /// <summary>
        /// NotEmpty only rejects a missing JobCompanyType object, so this predicate also checks its
        /// CompanyType string, which must be exactly SME or ENTERPRISE.
        /// </summary>
        private bool IsValidType(Job arg1, JobCompanyType arg2)
        {
            return arg2 != null && new List<string> { "SME", "ENTERPRISE" }.Contains(arg2.CompanyType);
        }

        public override ValidationResult IsSatisfiedby(Job entity)
        {
            return base.Validate(entity);
        }

        /// <summary>
        /// Uses the same repository lookup as for candidates, but with a tighter limit of 1 or 2
        /// entries. Three entries fail before any query runs.
        /// </summary>
        private bool IsValidFieldOfWorks(List<FieldOfWorkView> fieldOfWorks)
        {
            if (fieldOfWorks == null)
            {
                return false;
            }
            if (fieldOfWorks.Count < 1 || fieldOfWorks.Count > 2) {
                return false;
            }
            // Ids are de-duplicated, so two entries with the same ItemId need only one FieldOfWork
            // record. The count of records the repository returns is compared with the count of
            // distinct ids.
            List<string> itemIds = fieldOfWorks.Select(x => x.ItemId).Distinct().ToList();
            List<FieldOfWork> list = validationRepository.GetItems<FieldOfWork>(x => itemIds.Contains(x.ItemId)).ToList();
            return list.Count == itemIds.Count;
        }
    }
}
