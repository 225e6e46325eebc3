/*
 * Validates a candidate record for the second profile step, collecting every failure as a message
 * key rather than stopping at the first. The constructor registers all rules: a signed-in user,
 * required contact and name fields, a well-formed date of birth and a non-empty tag array drawn
 * from a fixed list. IsSatisfiedby runs them all against one entity.
 */
using FluentValidation;
using Selise.Ecap.Entities.PrimaryEntities.MCG;
using Selise.Ecap.Framework.Services.Services.TagValidator;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators
{
    public class
        IsAProfileStepTwoTagValidator : ITagSpecificValidator<McgCandidate>
    {
        private readonly IValidationRepository validationRepository;

        /// <summary>
        /// Source of the current security context; only its UserId is read, when the login rule
        /// runs.
        /// </summary>
        private readonly ISecurityContextProvider siteToken;

        public IsAProfileStepTwoTagValidator(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;

            // The UserId value itself is never inspected; the rule passes only when the security
            // context has a user.
            RuleFor(model => model.UserId)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsLoggedInUser).WithMessage("ERRORS.NOT_LOGGED_IN");

            RuleFor(model => model.Email)
                .NotEmpty().WithMessage("ERRORS.REQUIRED");

            RuleFor(model => model.PhoneNumber)
                .NotEmpty().WithMessage("ERRORS.REQUIRED");

            RuleFor(model => model.DateOfBirth)
                .NotEmpty().WithMessage("ERRORS.REQUIRED");

            // A null or MinValue date is skipped here, so an absent date is reported once, by the
            // NotEmpty rule above, not twice.
            RuleFor(model => model.DateOfBirth)
             .Cascade(CascadeMode.StopOnFirstFailure)
             .Custom((dob, context) =>
             {
                 if (dob.HasValue && dob != DateTime.MinValue)
                 {
                     if (!ValidatorHelpers.IsValidDate(dob))
                         context.AddFailure("ERRORS.INVALID_DATE_FORMAT");
                 }
             });

            RuleFor(model => model.FirstName)
                .NotEmpty().WithMessage("ERRORS.REQUIRED");

            RuleFor(model => model.LastName)
                .NotEmpty().WithMessage("ERRORS.REQUIRED");

            RuleFor(model => model.Language)
                .NotEmpty().WithMessage("ERRORS.REQUIRED");

            RuleFor(model => model)

                .Cascade(CascadeMode.StopOnFirstFailure)
                .Custom((model, context) =>
                {
                    // A null or empty array fails with REQUIRED.
                    if (model.Tags == null)
                        context.AddFailure("ERRORS.REQUIRED");
                    if (model.Tags != null && model.Tags.Length > 0)
                    {
                        foreach (string tag in model.Tags)
                        {
                            // An empty entry is not in the allowed list either, so it gets both
                            // REQUIRED and NOT_VALID_TAG.
                            if (string.IsNullOrEmpty(tag))
                                context.AddFailure("ERRORS.REQUIRED");
                            if (!isAValidTag(tag))
                                context.AddFailure("ERRORS.NOT_VALID_TAG");
                        }

                    }
                    else
                        context.AddFailure("ERRORS.REQUIRED");
                });

        }
        /// <summary>
        /// List.Contains uses ordinal, case-sensitive string equality, so "is-a-candidate" fails
        /// while "Is-A-Candidate" passes.
        /// </summary>
        private bool isAValidTag(string tag)
        {
            var tagLists = new List<string>()
            {
              "Functions-Complete-Candidate",
              "Personal-Complete-Candidate",
              "Professional-Complete-Candidate",
              "Is-A-Functions-Completed-Candidate",
              "Is-A-Personal-Completed-Candidate",
              "Is-A-Professional-Completed-Candidate",
              "Is-A-Basic-Candidate",
              "Is-A-Candidate"
            };
            return tagLists.Contains(tag);
        }
        /// <summary>
        /// Both parameters are ignored; the result depends only on the security context.
        /// </summary>
        private bool IsLoggedInUser(EntityBase arg1, string arg2)
        {

            return siteToken.GetSecurityContext().UserId != null;

        }

        /// <summary>
        /// Runs every registered rule and returns the failures with their message keys.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(McgCandidate entity)
        {
            return base.Validate(entity);
        }
    }
}
