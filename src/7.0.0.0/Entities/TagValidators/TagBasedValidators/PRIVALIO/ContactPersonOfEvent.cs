/*
 * Checks a Person submitted under a contact-person-of-event tag, using FluentValidation rules that
 * the constructor registers and that IsSatisfiedby runs through Validate. The first rule ignores
 * the ItemId value. It passes only when the current security context has a user id, so an
 * anonymous caller fails whatever the payload holds. The other rules check CompanyId, the two
 * names, Email and the primary-contact flag through shared ValidatorHelpers predicates. Each chain
 * uses CascadeMode.Stop, so a property reports at most one message: the one for the first
 * predicate it fails.
 */
using FluentValidation;
using FluentValidation.Results;
using Selise.Ecap.Entities.PrimaryEntities.PlatformDataService;
using Selise.Ecap.Entities.PrimaryEntities.SLPC;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators.TagBasedValidators.PRIVALIO
{
    public class ContactPersonOfEvent : ITagSpecificValidator<Person>
    {
        private readonly IValidationRepository _validationRepository;
        /// <summary>
        /// Holds the provider, not a context, so each rule reads the caller's security context at
        /// the moment it runs.
        /// </summary>
        private readonly ISecurityContextProvider _siteToken;

        public ContactPersonOfEvent(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            _validationRepository = validationRepository;
            _siteToken = siteToken;

            RuleFor(model => model.ItemId)
              .Cascade(CascadeMode.Stop)
              .Must(IsLoginUser)
              .WithMessage("You are not LoggedIn user (ContactPersonOfEvent)");

            RuleFor(model => model.CompanyId)
              .Cascade(CascadeMode.Stop)
              .Must(ValidatorHelpers.IsValidGuid)
              .WithMessage("CompanyId must be a valid guid id (ContactPersonOfEvent)");

            // The name chains require a minimum length before the 250 cap. Email instead gets a
            // format check before the same cap.
            RuleFor(model => model.FirstName)
              .Cascade(CascadeMode.Stop)
              .Must(ValidatorHelpers.IsString)
              .WithMessage("FirstName is a required field (ContactPersonOfEvent)")
              .Must(ValidatorHelpers.IsLengthMinOne)
              .WithMessage("Minimum lenght of FirstName is one (ContactPersonOfEvent)")
              .Must(ValidatorHelpers.IsLengthMaxTwoFifty)
              .WithMessage("Maximum length of FirstName is 250 (ContactPersonOfEvent)");

            RuleFor(model => model.LastName)
              .Cascade(CascadeMode.Stop)
              .Must(ValidatorHelpers.IsString)
              .WithMessage("LastName is a required field (ContactPersonOfEvent)")
              .Must(ValidatorHelpers.IsLengthMinOne)
              .WithMessage("Minimum lenght of LastName is one (ContactPersonOfEvent)")
              .Must(ValidatorHelpers.IsLengthMaxTwoFifty)
              .WithMessage("Maximum length of LastName is 250 (ContactPersonOfEvent)");

            RuleFor(model => model.Email)
              .Cascade(CascadeMode.Stop)
              .Must(ValidatorHelpers.IsString)
              .WithMessage("Email is a required field (ContactPersonOfEvent)")
              .Must(ValidatorHelpers.IsValidEmail)
              .WithMessage("Email is not valid (ContactPersonOfEvent)")
              .Must(ValidatorHelpers.IsLengthMaxTwoFifty)
              .WithMessage("Maximum length of Email is 250 (ContactPersonOfEvent)");

            // Only the value's validity is checked here; nothing requires exactly one primary
            // contact.
            RuleFor(model => model.IsPrimaryContact)
             .Cascade(CascadeMode.Stop)
             .Must(ValidatorHelpers.IsValidBoolean)
             .WithMessage("IsPrimaryContact is not valid (IsAContactPerson)");


        }
        /// <summary>
        /// Fits the Must overload that receives the root model and the property value. Both are
        /// ignored, and the result depends only on the logged-in user id.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return _siteToken.GetSecurityContext().UserId != null;
        }

        /// <summary>
        /// Returns every failure gathered across all rules, not just the first.
        /// </summary>
        public override ValidationResult IsSatisfiedby(Person entity)
        {
            return Validate(entity);
        }
    }
}
