/*
 * Validates an McgJob for the job tag. Title and description must be non-empty. The tag array must
 * be present, non-empty and contain only "Is-A-Job". An organization must be attached, and it must
 * carry both a name and an id. Organization problems are reported with their own message keys, so
 * a caller can tell a missing name from a missing id. IsSatisfiedby runs the registered rules and
 * returns the result.
 */
using FluentValidation;
using FluentValidation.Results;
using Selise.Ecap.Entities.PrimaryEntities.MCG;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;
using System;
using System.Collections.Generic;

namespace TagValidators
{
    public class IsAMcgJob : ITagSpecificValidator<McgJob>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;


        public IsAMcgJob(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {

            this.validationRepository = validationRepository;
            this.siteToken = siteToken;

            RuleFor((model) => model.Title).NotEmpty().WithMessage("ERRORS.REQUIRED");

            RuleFor((model) => model.Description).NotEmpty().WithMessage("ERRORS.REQUIRED");
            RuleFor((model) => model).Cascade(CascadeMode.StopOnFirstFailure).Custom(
                (model, context) =>
                {
                    if (model.Tags is null)
                        context.AddFailure("ERRORS.REQUIRED");


                    // For example, ["Is-A-Job"] passes, ["Is-A-Job", "Is-A-Candidate"] adds one
                    // NOT_VALID_TAG failure, and [] gets REQUIRED from the else branch.
                    if (model.Tags != null && model.Tags.Length != 0)
                    {
                        foreach (var tag in model.Tags)
                        {
                            if (String.IsNullOrEmpty(tag))
                                context.AddFailure("ERRORS.REQUIRED");

                            // Because the check is an exact match, any other tag, including an
                            // empty one, is rejected here.
                            if (!isAValidTag(tag))
                                context.AddFailure("ERRORS.NOT_VALID_TAG");

                        }

                    }
                    else
                    {
                        context.AddFailure("ERRORS.REQUIRED");

                    }

                    if (model.Organization is null)
                    {
                        context.AddFailure("ERRORS.REQUIRED");
                    }

                    // The organization's fields are only read when it is non-null, which keeps the
                    // Name and OrganizationId reads from dereferencing null.
                    if (model.Organization != null)
                    {
                        // Name is checked before the id and does not stop the rule, so an
                        // organization with neither field gets both REQUIRED_ORGANIZATION_NAME and
                        // REQUIRED_ORGANIZATION_ID.
                        if (String.IsNullOrEmpty(model.Organization.Name))
                            context.AddFailure("ERRORS.REQUIRED_ORGANIZATION_NAME");

                        if (String.IsNullOrEmpty(model.Organization.OrganizationId))
                        {
                            context.AddFailure("ERRORS.REQUIRED_ORGANIZATION_ID");

                            return;
                        }

                    }
                    else
                    {
                        context.AddFailure("ERRORS.REQUIRED");

                    }

                   }
                );

        }


        private bool isAValidTag(string tag)
        {
            // Only the single job tag is accepted, with case-sensitive equality.
            return new List<string> { "Is-A-Job" }.Contains(tag);
        }

        /// <summary>
        /// Runs the title, description, tag and organization rules on the job and returns all
        /// failures found.
        /// </summary>
        public override ValidationResult IsSatisfiedby(McgJob entity)
        {
            return Validate(entity);
        }
    }
}
