/*
 * Checks a QuarenexOrganization before it is accepted under its tags. The constructor registers
 * every rule: Name, IsActive and OrganizationId must be non-empty, and one custom rule inspects
 * the whole model's Tags array and Administrators list. IsSatisfiedby runs those rules through
 * Validate and hands back all the failures they collect.
 */
using System;
using System.Collections.Generic;
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Ecap.Entities.JobPortal;
using Dalsalix.Ecap.Entities.PrimaryEntities.QUARENEX;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;

namespace TagValidators
{
    public class IsAnQuarenexOrganization : ITagSpecificValidator<QuarenexOrganization>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;

        public IsAnQuarenexOrganization(
            IValidationRepository validationRepository,
            ISecurityContextProvider siteToken
         )
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;
            RuleFor(model => model.Name).NotEmpty().WithMessage("ERRORS.REQUIRED");
            // NotEmpty treats a type's default value as empty, so if IsActive is a bool, false is
            // reported as missing.
            RuleFor(model => model.IsActive).NotEmpty().WithMessage("ERRORS.REQUIRED");
            RuleFor(model => model.OrganizationId).NotEmpty().WithMessage("ERRORS.REQUIRED");
            RuleFor(model => model).Cascade(CascadeMode.StopOnFirstFailure)
                .Custom((model, context) =>
                {

                    // A null Tags array adds a failure here and another in the else branch below,
                    // giving two REQUIRED errors, while an empty array gives only one.
                    if (model.Tags == null)
                    {
                        context.AddFailure("ERRORS.REQUIRED");
                    }

                    if (model.Tags != null && model.Tags.Length > 0)
                    {
                        foreach (var tag in model.Tags)
                        {
                            // A null or empty tag fails twice, first with REQUIRED and then with
                            // NOT_VALID_TAG, because it is not in the allowed list either.
                            if (string.IsNullOrEmpty(tag))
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

                    // As with Tags, null Administrators yields two REQUIRED errors and an empty
                    // list yields one.
                    if (model.Administrators == null)
                    {
                        context.AddFailure("ERRORS.REQUIRED");
                    }

                    if (model.Administrators != null && model.Administrators.Count > 0)
                    {
                        foreach (var admin in model.Administrators)
                        {
                            // Each administrator missing a name or an email adds its own failure,
                            // so one administrator lacking both adds two.
                            if (string.IsNullOrEmpty(admin.Name))
                            {
                                context.AddFailure("ERRORS.REQUIRED");
                            }
                            if (string.IsNullOrEmpty(admin.Email))
                            {
                                context.AddFailure("ERRORS.REQUIRED");
                            }
                        }
                    }
                    else
                    {
                        context.AddFailure("ERRORS.REQUIRED");
                    }
                });
        }

        /// <summary>
        /// Matching is exact and case-sensitive, so a tag such as "is-an-organization" is rejected.
        /// </summary>
        private bool isAValidTag(string tag)
        {
            var tags = new List<string>()
            {
                "Is-An-Organization",
                "Is-An-Internally-Created-Organization",
            };
            return tags.Contains(tag);
        }

        public override ValidationResult IsSatisfiedby(QuarenexOrganization entity)
        {
            return Validate(entity);
        }
    }
}
