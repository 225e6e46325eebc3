/*
 * Validates an McgCandidate for the basic-candidate tag. The constructor registers
 * FluentValidation rules once, and IsSatisfiedby runs them against an entity and returns the
 * collected failures. The user id must be non-empty, the security context must show a logged-in
 * caller, and the id must match an existing User item in the repository. Email, first name, last
 * name and language only need values. A custom rule requires a non-empty tag array made only of
 * tags from a fixed candidate list.
 */
using FluentValidation;
using FluentValidation.Results;
using Selise.Ecap.Entities.PrimaryEntities.MCG;
using Selise.Ecap.Entities.PrimaryEntities.Security;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TagValidators
{
    public class IsAMcgBasicCandidate : ITagSpecificValidator<McgCandidate>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;


        public IsAMcgBasicCandidate(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {

            this.validationRepository = validationRepository;
            this.siteToken = siteToken;

            // The two Must checks call the private methods below, which read the repository and
            // security context held in the fields.
            RuleFor((model) => model.UserId).NotEmpty().WithMessage("ERRORS.REQUIRED")
                .Must(IsLoginUser).WithMessage("ERRORS.NOT_LOGGED_IN")
                .Must(BeAnExistingUser).WithMessage("ERRORS.INVALID_USERID");

            RuleFor((model) => model.Email).NotEmpty().WithMessage("ERRORS.REQUIRED");

            RuleFor((model) => model.FirstName).NotEmpty().WithMessage("ERRORS.REQUIRED");

            RuleFor((model) => model.LastName).NotEmpty().WithMessage("ERRORS.REQUIRED");

            RuleFor((model) => model.Language).NotEmpty().WithMessage("ERRORS.REQUIRED");

            RuleFor((model) => model).Cascade(CascadeMode.StopOnFirstFailure).Custom(
                (model, context) =>
                {
                    if (model.Tags is null)
                        context.AddFailure("ERRORS.REQUIRED");


                    // Each tag is judged on its own. For example, ["Is-A-Candidate", "Foo"] adds
                    // one NOT_VALID_TAG failure, while an empty array skips the loop and gets
                    // REQUIRED from the else branch.
                    if (model.Tags != null && model.Tags.Length != 0)
                    {
                        foreach (var tag in model.Tags)
                        {
                            if (String.IsNullOrEmpty(tag))
                                context.AddFailure("ERRORS.REQUIRED");

                            // A null or empty tag is not in the allowed list either, so it gets
                            // NOT_VALID_TAG in addition to the REQUIRED above.
                            if (!isAValidTag(tag))
                                context.AddFailure("ERRORS.NOT_VALID_TAG");

                        }

                    }
                    else
                    {
                        context.AddFailure("ERRORS.REQUIRED");

                    }

                }
                );

        }


        private bool BeAnExistingUser(string userId)
        {
            // True when at least one User item's ItemId equals the given id; the filtering happens
            // inside the repository query.
            return validationRepository.GetItems<User>(x => userId == x.ItemId).Any();
        }


        /// <summary>
        /// Neither parameter is used. The result depends only on whether the current security
        /// context carries a user id.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.GetSecurityContext().UserId != null;
        }


        private bool isAValidTag(string tag)
        {
            // List<string>.Contains uses exact, case-sensitive equality, so "is-a-candidate" is
            // rejected.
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
        /// Runs every rule registered in the constructor; the entity passes only if no rule added a
        /// failure.
        /// </summary>
        public override ValidationResult IsSatisfiedby(McgCandidate entity)
        {
            return Validate(entity);
        }
    }
}
