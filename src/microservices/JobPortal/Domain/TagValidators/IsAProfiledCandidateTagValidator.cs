/*
 * Checks that a Candidate carries a complete, recognised profile before it can be tagged as
 * profiled. The constructor registers five FluentValidation rules, and each pairs a NotEmpty check
 * with a Must predicate. The predicates compare values against fixed lists of codes, except field
 * of works, whose ids are looked up in the validation repository. IsSatisfiedby runs these rules
 * through the base Validate, so any failures come back as the upper-case message codes in the
 * ValidationResult.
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
    /// Validates a profiled candidate by checking that all required fields are present and have valid values
    /// and that the associated model exists.
    /// </summary>
    public class IsAProfiledCandidateTagValidator : ITagSpecificValidator<Candidate>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;

        /// <summary>
        /// Initializes a new instance of the <see cref="IsAProfiledCandidateTagValidator"/> class.
        /// </summary>
        /// <param name="validationRepository">The validation repository.</param>
        /// <param name="siteToken">The site token.</param>
        public IsAProfiledCandidateTagValidator(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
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

            RuleFor(model => model.Rating)
                .NotEmpty().WithMessage("RATING_REQUIRED")
                .Must(IsValidRating)
                .WithMessage("INVALID_RATING");


            RuleFor(model => model.Budget)
                .NotEmpty().WithMessage("BUDGET_REQUIRED")
                .Must(IsValidBudget).WithMessage("INVALID_BUDGET");


            RuleFor(model => model.Leadership)
                .NotEmpty().WithMessage("LEADERSHIP_REQUIRED")
                .Must(IsValidLeadership).WithMessage("INVALID_LEADERSHIP");
        }

        /// <summary>
        /// Leadership, rating and budget values must each exactly equal one of three codes. A null
        /// value is not in the list and fails.
        /// </summary>
        private bool IsValidLeadership(string arg)
        {
            List<string> values = new() { "A_0_M", "B_UPTO_20M", "C_OVER_20M" };
            return values.Contains(arg);
        }

        /// <summary>
        /// Every entry must be one of the five codes, and the comparison is case-sensitive, so
        /// "up_to_130k" fails. Duplicate entries pass. An empty list passes this predicate, but
        /// NotEmpty already rejects it.
        /// </summary>
        private bool IsValidSalaryRange(List<string> arg2)
        {
            List<string> validSalaryRanges = new List<string>  { "UP_TO_130k", "130k_TO_160k", "160k_TO_200k",
                "200k_TO_250k", "OVER_250k" };
            return arg2 != null && arg2.All(x => validSalaryRanges.Contains(x));
        }

        private bool IsValidRating(string arg2)
        {
            return new List<string> { "A_8_YEARS", "B_5_YEARS", "C_3_YEARS" }.Contains(arg2);
        }

        private bool IsValidBudget(string arg2)
        {
            return new List<string> { "A_0_TO_100K", "B_UPTO_15M", "C_OVER_15M" }.Contains(arg2);
        }

        public override ValidationResult IsSatisfiedby(Candidate entity)
        {
            return base.Validate(entity);
        }

        /// <summary>
        /// Accepts 1 to 3 entries whose ItemIds all exist as FieldOfWork records. The count limit
        /// applies to the raw entries, before duplicates are removed.
        /// </summary>
        private bool IsValidFieldOfWorks(List<FieldOfWorkView> fieldOfWorks)
        {
            if (fieldOfWorks == null)
            {
                return false;
            }
            if (fieldOfWorks.Count < 1 || fieldOfWorks.Count > 3) {
                return false;
            }
            // Ids are de-duplicated so each is counted once. For example, entries a, a, b give the
            // ids {a, b}, and the check passes when the repository returns two matching records.
            List<string> itemIds = fieldOfWorks.Select(x => x.ItemId).Distinct().ToList();
            List<FieldOfWork> list = validationRepository.GetItems<FieldOfWork>(x => itemIds.Contains(x.ItemId)).ToList();
            return list.Count == itemIds.Count;
        }

        
    }
}
