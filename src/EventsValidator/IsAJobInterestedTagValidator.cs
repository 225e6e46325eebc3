/*
 * Validates a CandidateJobInterest recorded as an interest event. Candidate, Job and HasInterested
 * are required, with no data field rule. A custom rule checks every entry in Tags against one
 * accepted string. IsSatisfiedby runs all rules through the inherited Validate and returns their
 * combined failures.
 */
using FluentValidation;
using Dalsalix.Ecap.Entities.PrimaryEntities.QUARENEX;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;
using System.Collections.Generic;
using System.Linq;

namespace TagValidators
{
    public class IsAJobInterestedTagValidator : ITagSpecificValidator<CandidateJobInterest>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;

        public IsAJobInterestedTagValidator(
            IValidationRepository validationRepository,
            ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;

            // NotEmpty fails on null, empty or default values, adding ERRORS.REQUIRED for that
            // property.
            RuleFor(model => model.Candidate).NotEmpty().WithMessage("ERRORS.REQUIRED");
            RuleFor(model => model.Job).NotEmpty().WithMessage("ERRORS.REQUIRED");
            RuleFor(model => model.HasInterested).NotEmpty().WithMessage("ERRORS.REQUIRED");

            RuleFor(model => model).Cascade(CascadeMode.StopOnFirstFailure).Custom(
                (model, context) =>
                {
                    // A null Tags array triggers this check and the else branch, giving two
                    // REQUIRED failures, while an empty array gives one.
                    if (model.Tags == null)
                        context.AddFailure("ERRORS.REQUIRED");
                    if (model.Tags != null && model.Tags.Length > 0)
                    {
                        foreach (var tag in model.Tags)
                        {
                            // An empty tag is reported twice, as REQUIRED and NOT_VALID_TAG, and
                            // each bad entry adds its own failures.
                            if (string.IsNullOrEmpty(tag))
                                context.AddFailure("ERRORS.REQUIRED");
                            if (!isAValidTag(tag))
                                context.AddFailure("ERRORS.NOT_VALID_TAG");
                        }
                    }
                    else
                        context.AddFailure("ERRORS.REQUIRED");
                }
                );

        }

        /// <summary>
        /// Matching is exact and case-sensitive, so only "Is-A-Job-Interested" passes.
        /// </summary>
        private bool isAValidTag(string tag)
        {
            var aValidTag = new List<string>() { "Is-A-Job-Interested" };
            return aValidTag.Contains(tag);
        }

        /// <summary>
        /// An entity passes only when no rule adds a failure.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(CandidateJobInterest entity)
        {
            return Validate(entity);
        }
    }
}
