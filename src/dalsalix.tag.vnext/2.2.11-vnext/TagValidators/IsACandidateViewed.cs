/*
 * Checks a CandidateJobInterest that is tagged as viewed. The constructor registers
 * FluentValidation rules requiring Candidate, Job, HasViewed, ViewData and ViewedData to be
 * non-empty, and every tag to be one of three allowed names. IsSatisfiedby applies all the rules
 * at once and returns the collected failures.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Ecap.Entities.PrimaryEntities.MCG;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;
using System.Collections.Generic;

namespace TagValidators
{


    public class IsACandidateViewed : ITagSpecificValidator<CandidateJobInterest>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;

        public IsACandidateViewed(IValidationRepository validationRepository, Dalsalix.Ecap.Infrastructure.ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;
            RuleFor(model => model.Candidate)
            .NotEmpty().WithMessage("ERRORS.REQUIRED");
            RuleFor(model => model.Job)
            .NotEmpty().WithMessage("ERRORS.REQUIRED");
            // NotEmpty treats the type's default value as empty, so a false or zero in HasViewed
            // fails with ERRORS.REQUIRED.
            RuleFor(model => model.HasViewed)
            .NotEmpty().WithMessage("ERRORS.REQUIRED");
            RuleFor(model => model.ViewData)
            .NotEmpty().WithMessage("ERRORS.REQUIRED");
            RuleFor(model => model.ViewedData)
            .NotEmpty().WithMessage("ERRORS.REQUIRED");




            // If Tags is null or has no entries, ERRORS.REQUIRED is added. Otherwise every entry
            // is examined, and a null or empty entry gets REQUIRED as well as NOT_VALID_TAG.
            RuleFor(model => model).Cascade(CascadeMode.StopOnFirstFailure).Custom((model, context) =>
            {
                if (model.Tags == null) context.AddFailure("ERRORS.REQUIRED");

                if (model.Tags != null && model.Tags.Length > 0)
                {
                    foreach (var tag in model.Tags)
                    {
                        if (string.IsNullOrEmpty(tag))
                            context.AddFailure("ERRORS.REQUIRED");

                        if (!isAValidTag(tag)) context.AddFailure("ERRORS.NOT_VALID_TAG");
                    }
                }
                else context.AddFailure("ERRORS.REQUIRED");
            });
        }



        bool isAValidTag(string tag)
        {
            // This list matches the one in IsACandidateContacted and IsAJobInterested, so
            // "Is-A-Candidate-Contacted" is also accepted here. Any other spelling or letter case
            // fails.
            var validTags = new List<string>() { "Is-A-Job-Interested", "Is-A-Candidate-Viewed", "Is-A-Candidate-Contacted" };
            return validTags.Contains(tag);
        }
        /// <summary>
        /// All registered rules run, and their failures come back together in one result.
        /// </summary>
        public override ValidationResult IsSatisfiedby(CandidateJobInterest entity)
        {
            return Validate(entity);
        }
    }
}
