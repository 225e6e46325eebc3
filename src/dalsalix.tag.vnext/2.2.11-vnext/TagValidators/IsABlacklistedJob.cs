/*
 * Checks a ForbiddenJob before tagging. The constructor registers FluentValidation rules for two
 * things: a non-empty Title, and a tag list whose entries all equal the single allowed tag.
 * IsSatisfiedby runs every rule and returns the collected failures as one ValidationResult.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Ecap.Entities.PrimaryEntities.MCG;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;
using System.Collections.Generic;

namespace TagValidators
{
    public class IsABlacklistedJob : ITagSpecificValidator<ForbiddenJob>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;

        public IsABlacklistedJob(IValidationRepository validationRepository, Dalsalix.Ecap.Infrastructure.ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;

            RuleFor(model => model.Title)
            .NotEmpty().WithMessage("ERRORS.REQUIRED");


            // This rule checks Tags as a whole. A null or zero-length array gets ERRORS.REQUIRED,
            // and otherwise each entry is judged on its own.
            RuleFor(model => model).Cascade(CascadeMode.StopOnFirstFailure).Custom((model, context) =>
            {
                if (model.Tags == null) context.AddFailure("ERRORS.REQUIRED");

                if (model.Tags != null && model.Tags.Length > 0)
                {
                    foreach (var tag in model.Tags)
                    {
                        if (string.IsNullOrEmpty(tag))
                            context.AddFailure("ERRORS.REQUIRED");

                        // A null or empty entry also fails this check, because neither is in the
                        // allowed list, so such an entry reports both REQUIRED and NOT_VALID_TAG.
                        if (!isAValidTag(tag)) context.AddFailure("ERRORS.NOT_VALID_TAG");
                    }
                }
                else context.AddFailure("ERRORS.REQUIRED");
            });
        }
        /// <summary>
        /// The allowed list is rebuilt on every call and holds one name.
        /// </summary>
        bool isAValidTag(string tag)
        {
            var validTags = new List<string>() { "Is-A-Blacklisted-Job" };
            // List.Contains compares exactly and is case-sensitive, so "is-a-blacklisted-job" is
            // rejected.
            return validTags.Contains(tag);
        }
        /// <summary>
        /// Validate runs all the rules registered in the constructor, so one call reports every
        /// failure together.
        /// </summary>
        public override ValidationResult IsSatisfiedby(ForbiddenJob entity)
        {
            return Validate(entity);
        }
    }
}
