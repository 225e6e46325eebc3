/*
 * Validates a candidate for the step-one tag with two rules registered in the constructor: the
 * session must have a user id, and Tags must be a non-empty array in which every entry is one of
 * five fixed tag names. IsSatisfiedby runs both rules through Validate and returns the collected
 * failures.
 */
using FluentValidation;
using Dalsalix.Ecap.Entities.PrimaryEntities.QUARENEX;
using Dalsalix.Ecap.GraphQL.Entity;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;
using System.Collections.Generic;

namespace TagValidators
{
    public class IsAProfileStepOneCompletedCandidate : ITagSpecificValidator<QuarenexCandidate>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;
        public IsAProfileStepOneCompletedCandidate(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;


            RuleFor(model => model.UserId).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoggedInUser).WithMessage("ERRORS.NOT_LOGGED_IN");

            RuleFor(model => model).Cascade(CascadeMode.StopOnFirstFailure).Custom((model, context) =>
            {
                // A null or zero-length Tags array records REQUIRED. Otherwise each tag is checked
                // on its own, so one bad entry among good ones still fails.
                if (model.Tags == null)
                    context.AddFailure("ERRORS.REQUIRED");

                if (model.Tags != null && model.Tags.Length > 0)
                {
                    foreach (var tag in model.Tags)
                    {
                        if (string.IsNullOrEmpty(tag))
                            context.AddFailure("ERRORS.REQUIRED");

                        // Null or empty tags fail this check too, adding NOT_VALID_TAG after
                        // REQUIRED.
                        if (!isAValidTag(tag))
                            context.AddFailure("ERRORS.NOT_VALID_TAG");
                    }
                }
                else
                    context.AddFailure("ERRORS.REQUIRED");
            });
        }

        private bool isAValidTag(string tag)
        {
            return new List<string>
            {
                "Is-A-Profile-Step-Three-Completed-Candidate",
                "Is-A-Profile-Step-Two-Completed-Candidate",
                "Is-A-Profile-Step-One-Completed-Candidate",
                "Is-A-Basic-Candidate",
                "Is-A-Candidate"
            }.Contains(tag);
        }


        /// <summary>
        /// Both arguments are ignored; the result depends only on the session's security context.
        /// </summary>
        private bool IsLoggedInUser(EntityBase arg1, string arg2)
        {
            return siteToken.GetSecurityContext().UserId != null;
        }
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(QuarenexCandidate entity)
        {
            return Validate(entity);
        }
    }
}
