/*
 * Validates an organization for the general organization tag: the constructor registers rules, and
 * IsSatisfiedby runs them and returns every failure found. Name and organization id must be
 * non-empty and the active flag set. The tag list must be non-empty, with each tag one of two
 * fixed strings. There must be at least one administrator, and each administrator needs an email.
 * Unlike the internally created check, the contact person is not inspected.
 */
using FluentValidation;
using Dalsalix.Zalvalor.Entities.PrimaryEntities.MCG;
using Dalsalix.Zalvalor.GraphQL.TagValidator;
using Dalsalix.Zalvalor.Infrastructure;
using System.Collections.Generic;

namespace TagValidators
{
    public class IsAnOrganizationTagValidator : ITagSpecificValidator<McgOrganization>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;
        public IsAnOrganizationTagValidator(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;

            RuleFor(model => model.Name)
              .NotEmpty()
              .WithMessage("ERRORS.REQUIRED");

            RuleFor(model => model.IsActive)
               .NotNull()
               .WithMessage("ERRORS.REQUIRED");

            RuleFor(model => model.OrganizationId)
            .NotEmpty()
            .WithMessage("ERRORS.REQUIRED");

            RuleFor(model => model).Cascade(CascadeMode.StopOnFirstFailure)
                .Custom((model, context) =>
                {
                    // A null tag array reports ERRORS.REQUIRED here and again in the else branch
                    // below. An empty array reports it once.
                    if (model.Tags == null)
                        context.AddFailure("ERRORS.REQUIRED");

                    if (model.Tags != null && model.Tags.Length > 0)
                    {
                        foreach (var tag in model.Tags)
                        {
                            // An empty or null tag also fails the list lookup, adding
                            // ERRORS.NOT_VALID_TAG next to ERRORS.REQUIRED.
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

                    // Administrators follow the same pattern: null gives two ERRORS.REQUIRED
                    // failures and an empty collection gives one. Each administrator without an
                    // email adds one more, so two administrators lacking emails give two.
                    if (model.Administrators == null)
                    {
                        context.AddFailure("ERRORS.REQUIRED");
                    }

                    if (model.Administrators != null && model.Administrators.Count>0)
                    {
                        foreach(var administrator in model.Administrators)
                        {
                            if (string.IsNullOrEmpty(administrator.Email))
                                context.AddFailure("ERRORS.REQUIRED");
                        }
                    }
                    else
                        context.AddFailure("ERRORS.REQUIRED");
                });
        }

        private bool isAValidTag(string tag)
        {
            var validTags = new List<string>
            {
                "Is-An-Organization",
                "Is-An-Internally-Created-Organization"
            };
            return validTags.Contains(tag);
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(McgOrganization entity)
        {
            return Validate(entity);
        }
    }
}
