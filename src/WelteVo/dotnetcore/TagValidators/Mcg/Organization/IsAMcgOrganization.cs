/*
 * Validates an McgOrganization for the organization tag. The constructor registers the rules, and
 * IsSatisfiedby runs them and returns the combined result. Name and OrganizationId must be
 * non-empty. The tag array must be present, non-empty and hold only the two organization tags. A
 * contact person is optional, but one that is given must have a first name, last name and email.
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
    public class IsAMcgOrganization : ITagSpecificValidator<McgOrganization>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;


        public IsAMcgOrganization(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {

            this.validationRepository = validationRepository;
            this.siteToken = siteToken;

            RuleFor((model) => model.Name).NotEmpty().WithMessage("ERRORS.REQUIRED");

            RuleFor((model) => model.OrganizationId).NotEmpty().WithMessage("ERRORS.REQUIRED");

            RuleFor((model) => model).Cascade(CascadeMode.StopOnFirstFailure).Custom(
                (model, context) =>
                {
                    if (model.Tags is null)
                        context.AddFailure("ERRORS.REQUIRED");


                    // For example, ["Is-An-Organization"] passes, ["Is-A-Job"] gets NOT_VALID_TAG,
                    // and [] gets REQUIRED from the else branch.
                    if (model.Tags != null && model.Tags.Length != 0)
                    {
                        foreach (var tag in model.Tags)
                        {
                            if (String.IsNullOrEmpty(tag))
                                context.AddFailure("ERRORS.REQUIRED");

                            // An empty or null tag fails this lookup too, so it is reported with
                            // both REQUIRED and NOT_VALID_TAG.
                            if (!isAValidTag(tag))
                                context.AddFailure("ERRORS.NOT_VALID_TAG");

                        }

                    }
                    else
                    {
                        context.AddFailure("ERRORS.REQUIRED");
                    }

                    // A missing contact person adds nothing. Each missing field of a present one
                    // adds its own REQUIRED failure, so a contact with only an email yields two
                    // failures.
                    if (model.ContactPerson != null)
                    {
                        if (String.IsNullOrEmpty(model.ContactPerson.FirstName))
                            context.AddFailure("ERRORS.REQUIRED");

                        if (String.IsNullOrEmpty(model.ContactPerson.LastName))
                            context.AddFailure("ERRORS.REQUIRED");

                        if (String.IsNullOrEmpty(model.ContactPerson.Email))
                            context.AddFailure("ERRORS.REQUIRED");

                    }

                   }
                );

        }


        private bool isAValidTag(string tag)
        {
            // Exact, case-sensitive match against the same two tags that
            // IsAnInternallyCreatedOrganization accepts.
            return new List<string> { "Is-An-Organization", "Is-An-Internally-Created-Organization" }.Contains(tag);
        }

        /// <summary>
        /// Applies all rules registered in the constructor to the organization and returns every
        /// failure they add.
        /// </summary>
        public override ValidationResult IsSatisfiedby(McgOrganization entity)
        {
            return Validate(entity);
        }
    }
}
