/*
 * Validates a TorveraLead with FluentValidation rules built once in the constructor, and
 * IsSatisfiedby runs them all through Validate and returns the combined result. The rules apply
 * only when the runtime type is exactly TorveraLead. They require a security context with a user
 * id, salutation, sex, first, last and display names within length bounds, and at least one email
 * and one phone entry that each have a value and a type. They also check the middle name and date
 * of birth only when those are set. Failures carry message keys such as ERR_MSG_REQUIRED rather
 * than display text.
 */
using FluentValidation;
using Dalsalix.Ecap.Entities.BaseEntity;
using Dalsalix.Ecap.Entities.PrimaryEntities.Torvera;
using Dalsalix.Ecap.GraphQL.Entity;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;
using FluentValidation.Validators;
using System;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators
{
    public class IsATorveraLead : ITagSpecificValidator<TorveraLead>
    {
        private readonly IValidationRepository validationRepository;
        /// <summary>
        /// Supplies the current user's security context, which IsLoginUser reads on every
        /// validation.
        /// </summary>
        private readonly ISecurityContextProvider siteToken;
        public IsATorveraLead(IValidationRepository validationRepository,  ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;
            // The exact type comparison means an instance of a subclass skips every rule below and
            // validates with no failures.
            this.When(model => model.GetType() == typeof(TorveraLead), () =>
                 {
                     // FirstName only gives the rule a property to attach to; IsLoginUser ignores
                     // the value, so this failure is reported under FirstName.
                     RuleFor(model => model.FirstName)
                     .Cascade(CascadeMode.StopOnFirstFailure)
                     .Must(IsLoginUser).WithMessage("You are not LoggedIn user");

                     RuleFor(p => p.Salutation)
                     .Cascade(CascadeMode.StopOnFirstFailure)
                     .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED");

                     RuleFor(p => p.Sex)
                     .Cascade(CascadeMode.StopOnFirstFailure)
                     .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED");

                     // With StopOnFirstFailure, a value that fails IsValid reports only
                     // ERR_MSG_REQUIRED and the length checks are skipped, so each chain yields at
                     // most one message.
                     RuleFor(p => p.FirstName)
                     .Cascade(CascadeMode.StopOnFirstFailure)
                     .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                     .Must(ValidatorHelpers.IsLengthMinTwo).WithMessage("ERR_MSG_MIN_LENGTH_TWO")
                     .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");

                     RuleFor(p => p.LastName)
                     .Cascade(CascadeMode.StopOnFirstFailure)
                     .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                     .Must(ValidatorHelpers.IsLengthMinTwo).WithMessage("ERR_MSG_MIN_LENGTH_TWO")
                     .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");

                     // Middle name is optional: its length checks run only when it is non-empty,
                     // and the empty Otherwise branch adds no rules.
                     When(p => !String.IsNullOrEmpty(p.MiddleName), () =>
                     {
                         RuleFor(p => p.MiddleName)
                         .Cascade(CascadeMode.StopOnFirstFailure)
                         .Must(ValidatorHelpers.IsLengthMinTwo).WithMessage("ERR_MSG_MIN_LENGTH_TWO")
                         .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");

                     })
                   .Otherwise(() => { });

                     RuleFor(p => p.DisplayName)
                         .Cascade(CascadeMode.StopOnFirstFailure)
                         .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                         .Must(ValidatorHelpers.IsLengthMinFour).WithMessage("ERR_MSG_MIN_LENGTH_FOUR")
                         .Must(ValidatorHelpers.IsLengthMaxHundred).WithMessage("ERR_MSG_MAX_LENGTH_ONE_HUNDRED");

                     // Custom adds failures itself, and every AddFailure call is kept, so an entry
                     // missing both Email and Type yields two ERR_MSG_REQUIRED failures, and three
                     // such entries yield six.
                     RuleFor(p => p.Emails).Cascade(CascadeMode.StopOnFirstFailure)
                          .Custom((emails, context) =>
                          {
                              if(emails == null)
                              {
                                  context.AddFailure("ERR_MSG_REQUIRED");
                              }

                              // An empty list fails as required; when entries exist, each one is
                              // checked on its own.
                              if (emails != null && emails.Count > 0)
                              {
                                  foreach (EmailDetail email in emails)
                                  {
                                      if (string.IsNullOrEmpty(email.Email))
                                          context.AddFailure("ERR_MSG_REQUIRED");
                                      if (string.IsNullOrEmpty(email.Type))
                                          context.AddFailure("ERR_MSG_REQUIRED");
                                  }
                              }
                              else
                              {
                                  context.AddFailure("ERR_MSG_REQUIRED");
                              }
                          });

                     // Applies the same checks as the Emails rule, here to the Phone and Type of
                     // each entry.
                     RuleFor(p => p.PhoneNumbers).Cascade(CascadeMode.StopOnFirstFailure)
                         .Custom((phones, context) =>
                         {
                             if (phones == null)
                             {
                                 context.AddFailure("ERR_MSG_REQUIRED");
                             }

                             if (phones != null && phones.Count > 0)
                             {
                                 foreach (PhoneDetail phone in phones)
                                 {
                                     if (string.IsNullOrEmpty(phone.Phone))
                                         context.AddFailure("ERR_MSG_REQUIRED");
                                     if (string.IsNullOrEmpty(phone.Type))
                                         context.AddFailure("ERR_MSG_REQUIRED");
                                 }
                             }
                             else
                             {
                                 context.AddFailure("ERR_MSG_REQUIRED");
                             }
                         });
                
                        // Date of birth is optional: null and DateTime.MinValue are both treated
                        // as unset, and only other values go to IsValidDate.
                        RuleFor(p => p.DateOfBirth).Cascade(CascadeMode.StopOnFirstFailure)
                         .Custom((dob, context) =>
                         {
                             if (dob is not null)
                             {
                                 if (dob != DateTime.MinValue && !ValidatorHelpers.IsValidDate(dob))
                                     context.AddFailure("INVALID_DATE_FORMAT");
                             }
                         });
                 });
        }
 
        /// <summary>
        /// Both arguments are ignored; this passes whenever the security context carries a non-null
        /// UserId.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.GetSecurityContext().UserId is null ? false : true;
        }
 
        /// <summary>
        /// Runs every rule built in the constructor against the lead and returns all collected
        /// failures.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(TorveraLead entity)
        {
            return this.Validate(entity);
        }
    }
}
