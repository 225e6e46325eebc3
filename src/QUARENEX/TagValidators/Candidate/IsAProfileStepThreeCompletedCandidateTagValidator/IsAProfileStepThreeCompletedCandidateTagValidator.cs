/*
 * Checks a QuarenexCandidate against the step-three profile tag rules, which the constructor
 * builds with FluentValidation and IsSatisfiedby runs together. One rule needs a user id in the
 * security context. The other rule requires Functions or PreferredCompanies to hold an item and
 * then checks Tags, but it stops before the tag checks if that requirement fails.
 */
using FluentValidation;
using FluentValidation.Results;
using FluentValidation.Validators;
using Selise.Ecap.Entities.PrimaryEntities.QUARENEX;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TagValidators
{
    public class IsAProfileStepThreeCompletedCandidateTagValidator : ITagSpecificValidator<QuarenexCandidate>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;
        public IsAProfileStepThreeCompletedCandidateTagValidator(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;

            RuleFor(model => model.UserId).Cascade(FluentValidation.CascadeMode.StopOnFirstFailure).Must(IsLoggedInUser).WithMessage("ERRORS.NOT_LOGGED_IN");
            
            // The two guarded checks fail only when both lists are empty. For example, with 2
            // Functions and 0 PreferredCompanies, the first check runs and passes and the second
            // is skipped.
            RuleFor(model => model).Cascade(FluentValidation.CascadeMode.StopOnFirstFailure)
              .Must((model) => model.Functions.Count > 0)
              .When((model) => model.PreferredCompanies.Count == 0, ApplyConditionTo.AllValidators).WithMessage("ERRORS.REQUIRED_AT_LEAST_ONE_FIELD")
              .Must((model) => model.PreferredCompanies.Count > 0)
              .When((model) => model.Functions.Count == 0, ApplyConditionTo.AllValidators).WithMessage("ERRORS.REQUIRED_AT_LEAST_ONE_FIELD")
              .Custom((model, context) => {
            
                // With null Tags, both this branch and the else branch below fire, so REQUIRED is
                // added twice.
                if (model.Tags == null)
                {
                    context.AddFailure("ERRORS.REQUIRED");
                }

                if (model.Tags != null && model.Tags.Length > 0)
                {
                    foreach (var tag in model.Tags)
                    {
                        // Every entry is checked, so each bad tag adds its own failures; a blank
                        // entry adds both REQUIRED and NOT_VALID_TAG.
                        if (String.IsNullOrEmpty(tag))
                        {
                            context.AddFailure("ERRORS.REQUIRED");
                        }

                        if (!isAValidTag(tag))
                        {
                            context.AddFailure("ERRORS.NOT_VALID_TAG");
                        }
                    }
                }
                else
                {
                    context.AddFailure("ERRORS.REQUIRED");
                }
            });
            
        }

        private Boolean isAValidTag(String tag)
        {
            
            // Any tag outside these five names fails with NOT_VALID_TAG; the comparison is exact
            // and case-sensitive.
            List<String> validTags = new List<String>(){
                
            "Is-A-Profile-Step-Three-Completed-Candidate",
            "Is-A-Profile-Step-Two-Completed-Candidate",
            "Is-A-Profile-Step-One-Completed-Candidate",
            "Is-A-Basic-Candidate",
            "Is-A-Candidate"};
            
            return validTags.Contains(tag);
        
        }
        
        /// <summary>
        /// Passes when the current security context has a non-null UserId; the entity's own UserId
        /// is not consulted.
        /// </summary>
        private Boolean IsLoggedInUser(EntityBase arg1, string arg2) => siteToken.GetSecurityContext().UserId != null;

        public override ValidationResult IsSatisfiedby(QuarenexCandidate entity)
        {
            return this.Validate(entity);
        }
    }
}
