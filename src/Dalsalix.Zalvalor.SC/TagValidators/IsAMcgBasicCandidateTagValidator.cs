/*
 * Validates a candidate entity before a tag is applied: the constructor registers field rules and
 * a whole-model tag check, and IsSatisfiedby runs them and returns the collected failures. The
 * user id must be non-empty, a logged-in session must exist, and the id must match a stored User.
 * Email, names and language must be non-empty, and every tag must be one of five fixed strings.
 * Failures carry message keys such as ERRORS.REQUIRED rather than display text.
 */
using FluentValidation;
using Dalsalix.Zalvalor.Entities.PrimaryEntities.MCG;
using Dalsalix.Zalvalor.Entities.PrimaryEntities.Security;
using Dalsalix.Zalvalor.Entities.SecondaryEntities.MCG;
using Dalsalix.Zalvalor.GraphQL.Entity;
using Dalsalix.Zalvalor.GraphQL.TagValidator;
using Dalsalix.Zalvalor.Infrastructure;
using System.Collections.Generic;
using System.Linq;

namespace TagValidators
{
    public class IsAMcgBasicCandidateTagValidator : ITagSpecificValidator<McgCandidate>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;
        public IsAMcgBasicCandidateTagValidator(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;

            // The login check reads only the current security context, so it can fail even for a
            // user id that exists. The existence check then queries the repository.
            RuleFor(model => model.UserId)
                .NotEmpty().WithMessage("ERRORS.REQUIRED")
                .Must(IsLoginUser).WithMessage("ERRORS.NOT_LOGGED_IN")
                .Must(BeAnExistingUser)
                .WithMessage("ERRORS.INVALID_USERID");

            RuleFor(model => model.Email)
                .NotEmpty()
                .WithMessage("ERRORS.REQUIRED");

            RuleFor(model => model.FirstName)
                .NotEmpty()
                .WithMessage("ERRORS.REQUIRED");

            RuleFor(model => model.LastName)
                .NotEmpty()
                .WithMessage("ERRORS.REQUIRED");

            RuleFor(model => model.Language)
                .NotEmpty()
                .WithMessage("ERRORS.REQUIRED");

            // A null tag array and an empty array both reach the else branch with ERRORS.REQUIRED.
            // A null array also gets one from the check just below, so it reports the key twice.
            RuleFor(model => model).Cascade(CascadeMode.StopOnFirstFailure)
                .Custom((model, context) =>
                {
                    if (model.Tags == null)
                        context.AddFailure("ERRORS.REQUIRED");

                    if (model.Tags != null && model.Tags.Length > 0)
                    {
                        foreach (var tag in model.Tags)
                        {
                            // A null or empty tag is not in the list, so it yields both
                            // ERRORS.REQUIRED and ERRORS.NOT_VALID_TAG.
                            if (string.IsNullOrEmpty(tag))
                                context.AddFailure("ERRORS.REQUIRED");
                            if (!isAValidTag(tag))
                                context.AddFailure("ERRORS.NOT_VALID_TAG");
                        }
                    }
                    else
                    {
                        context.AddFailure("ERRORS.REQUIRED");
                    }
                });
        }

        private bool BeAnExistingUser(string userId)
        {
            // Matches on ItemId and returns true when at least one stored User has that id.
            var existingUser = validationRepository.GetItems<User>((x => userId == x.ItemId));
            return existingUser.Any();
        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.GetSecurityContext().UserId != null;
        }

        private bool isAValidTag(string tag)
        {
            var validTags = new List<string>
            {
                "Is-A-Profile-Step-Three-Completed-Candidate",
                "Is-A-Profile-Step-Two-Completed-Candidate",
                "Is-A-Profile-Step-One-Completed-Candidate",
                "Is-A-Basic-Candidate",
                "Is-A-Candidate"
            };
            // The match is ordinal and case-sensitive, so "is-a-candidate" fails.
            return validTags.Contains(tag);
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(McgCandidate entity)
        {
            return Validate(entity);
        }
    }
}
