/*
 * Validates an ArcCompany inside an exact-type condition: a login check attached to Name, a
 * required check on Name, and two custom checks that walk the Emails and PhoneNumbers lists.
 * IsSatisfiedby runs every registered rule through Validate and returns the collected failures.
 * Every failure carries ERR_MSG_REQUIRED except the login message.
 */
using FluentValidation;
using Selise.Ecap.Entities.PrimaryEntities.Arc;
using Selise.Ecap.Entities.PrimaryEntities.Arc.ArcCommon;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;
using System;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators
{
    public class IsAArcCompany : ITagSpecificValidator<ArcCompany>
    {

        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;
        public IsAArcCompany(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;
            // Only objects whose runtime type is exactly ArcCompany are checked; a subclass
            // instance passes with no failures.
            When(model => model.GetType() == typeof(ArcCompany), () =>
            {
                // IsLoginUser ignores the Name value, so a missing user shows up as a Name
                // failure. Because this is a separate rule, the required check on Name still runs
                // afterwards.
                RuleFor(model => model.Name)
                    .Cascade(CascadeMode.Stop)
                    .Must(IsLoginUser).WithMessage("You are not LoggedIn user");

                RuleFor(p => p.Name)
                    .Cascade(CascadeMode.Stop)
                    .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED");

                // No step follows Custom here, so Stop cuts nothing off and every AddFailure
                // inside the lambda is recorded.
                RuleFor(p => p.Emails)
                    .Cascade(CascadeMode.Stop)
                    .Custom((emails, context) =>
                    {
                        // A null list gives exactly one failure. An empty list gives none, because
                        // the loop below is skipped.
                        if (emails == null)
                        {
                            context.AddFailure("ERR_MSG_REQUIRED");
                        }

                        if (emails != null && emails.Count > 0)
                        {
                            // Each entry can add up to two failures. For example, two entries, one
                            // lacking Email and the other lacking Type, give two ERR_MSG_REQUIRED
                            // failures.
                            foreach (var detail in emails)
                            {
                                if (String.IsNullOrEmpty(detail.Email))
                                {
                                    context.AddFailure("ERR_MSG_REQUIRED");
                                }

                                if (String.IsNullOrEmpty(detail.Type))
                                {
                                    context.AddFailure("ERR_MSG_REQUIRED");
                                }
                            }
                        }
                    });

                // Same scheme as Emails: a null list fails once, an empty list passes, and each
                // entry is checked separately for Phone and Type.
                RuleFor(p => p.PhoneNumbers)
                    .Cascade(CascadeMode.Stop)
                    .Custom((phones, context) =>
                    {
                        if (phones == null)
                        {
                            context.AddFailure("ERR_MSG_REQUIRED");
                        }

                        if (phones != null && phones.Count > 0)
                        {
                            foreach (var detail in phones)
                            {
                                if (String.IsNullOrEmpty(detail.Phone))
                                {
                                    context.AddFailure("ERR_MSG_REQUIRED");
                                }

                                if (String.IsNullOrEmpty(detail.Type))
                                {
                                    context.AddFailure("ERR_MSG_REQUIRED");
                                }
                            }
                        }
                    });
            });
        }
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.GetSecurityContext().UserId != null;
        }

        /// <summary>
        /// Returns FluentValidation's result for the rules above. IsLoginUser reads the security
        /// context during this call, so that context has to be available when it runs.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(ArcCompany entity)
        {
            return Validate(entity);
        }
    }
}
