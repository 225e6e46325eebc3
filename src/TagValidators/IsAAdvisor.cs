/*
 * Validates a Person's text fields against format and length rules and reports each failure as a
 * message key in a ValidationResult. The constructor registers all rules once, through the
 * inherited When and RuleFor. IsSatisfiedby then runs them through Validate. A null or empty field
 * skips its rule chain instead of being reported, and each chain stops at its first failing check.
 */
using TagValidators;
using FluentValidation;
using FluentValidation.Results;
using Selise.Ecap.Entities.PrimaryEntities.PlatformDataService;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;

namespace TagValidators
{
    public class IsAAdvisor : ITagSpecificValidator<Person>
    {
        private readonly IValidationRepository validationRepository;

        private readonly ISecurityContextProvider siteToken;

        public IsAAdvisor(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;
            // The exact runtime type is compared, so an instance of a class derived from Person
            // matches none of these rules and Validate reports no errors for it.
            When((Person model) => model.GetType() == typeof(Person), delegate
            {
                DefaultValidatorOptions.When(DefaultValidatorOptions.WithMessage(DefaultValidatorExtensions.Must(DefaultValidatorOptions.Cascade(RuleFor((Person p) => p.Salutation), CascadeMode.StopOnFirstFailure), DataValidationHelper.IsValidSalutation), "ERR_MSG_INVALID_SALUTATION"), (Person p) => !string.IsNullOrEmpty(p.Salutation));
                // Checks run left to right under StopOnFirstFailure. If IsLengthMinTwo rejects a
                // FirstName such as "A", only ERR_MSG_MIN_LENGTH_TWO is added and the
                // maximum-length check does not run. An empty FirstName adds nothing, because the
                // trailing When skips the whole chain. LastName below follows the same pattern.
                DefaultValidatorOptions.When(DefaultValidatorOptions.WithMessage(DefaultValidatorExtensions.Must(DefaultValidatorOptions.WithMessage(DefaultValidatorExtensions.Must(DefaultValidatorOptions.Cascade(RuleFor((Person p) => p.FirstName), CascadeMode.StopOnFirstFailure), ValidatorHelpers.IsLengthMinTwo), "ERR_MSG_MIN_LENGTH_TWO"), ValidatorHelpers.IsLengthMaxFifty), "ERR_MSG_MAX_LENGTH_FIFTY"), (Person p) => !string.IsNullOrEmpty(p.FirstName));
                DefaultValidatorOptions.When(DefaultValidatorOptions.WithMessage(DefaultValidatorExtensions.Must(DefaultValidatorOptions.WithMessage(DefaultValidatorExtensions.Must(DefaultValidatorOptions.Cascade(RuleFor((Person p) => p.LastName), CascadeMode.StopOnFirstFailure), ValidatorHelpers.IsLengthMinTwo), "ERR_MSG_MIN_LENGTH_TWO"), ValidatorHelpers.IsLengthMaxFifty), "ERR_MSG_MAX_LENGTH_FIFTY"), (Person p) => !string.IsNullOrEmpty(p.LastName));
                // ProposedUserId has a single check, so ERR_MSG_INVALID_PROPOSED_USERID is the
                // only key this chain can add.
                DefaultValidatorOptions.When(DefaultValidatorOptions.WithMessage(DefaultValidatorExtensions.Must(DefaultValidatorOptions.Cascade(RuleFor((Person p) => p.ProposedUserId), CascadeMode.StopOnFirstFailure), ValidatorHelpers.IsValidGuid), "ERR_MSG_INVALID_PROPOSED_USERID"), (Person p) => !string.IsNullOrEmpty(p.ProposedUserId));
                // ManagerNr and CustomerId use the same pair of checks, IsLengthMinOne then
                // IsLengthMaxFifty. DisplayName, between them, uses IsLengthMinFour and
                // IsLengthMaxHundred instead.
                DefaultValidatorOptions.When(DefaultValidatorOptions.WithMessage(DefaultValidatorExtensions.Must(DefaultValidatorOptions.WithMessage(DefaultValidatorExtensions.Must(DefaultValidatorOptions.Cascade(RuleFor((Person p) => p.ManagerNr), CascadeMode.StopOnFirstFailure), ValidatorHelpers.IsLengthMinOne), "ERR_MSG_MIN_LENGTH_ONE"), ValidatorHelpers.IsLengthMaxFifty), "ERR_MSG_MAX_LENGTH_FIFTY"), (Person p) => !string.IsNullOrEmpty(p.ManagerNr));
                DefaultValidatorOptions.When(DefaultValidatorOptions.WithMessage(DefaultValidatorExtensions.Must(DefaultValidatorOptions.WithMessage(DefaultValidatorExtensions.Must(DefaultValidatorOptions.Cascade(RuleFor((Person p) => p.DisplayName), CascadeMode.StopOnFirstFailure), ValidatorHelpers.IsLengthMinFour), "ERR_MSG_MIN_LENGTH_FOUR"), ValidatorHelpers.IsLengthMaxHundred), "ERR_MSG_MAX_LENGTH_ONE_HUNDRED"), (Person p) => !string.IsNullOrEmpty(p.DisplayName));
                DefaultValidatorOptions.When(DefaultValidatorOptions.WithMessage(DefaultValidatorExtensions.Must(DefaultValidatorOptions.WithMessage(DefaultValidatorExtensions.Must(DefaultValidatorOptions.Cascade(RuleFor((Person p) => p.CustomerId), CascadeMode.StopOnFirstFailure), ValidatorHelpers.IsLengthMinOne), "ERR_MSG_MIN_LENGTH_ONE"), ValidatorHelpers.IsLengthMaxFifty), "ERR_MSG_MAX_LENGTH_FIFTY"), (Person p) => !string.IsNullOrEmpty(p.CustomerId));
                // Format is checked before length, so an address rejected by isValidEmail yields
                // only ERR_MSG_EMAIL, whatever its length. The length key appears only for a value
                // that passes isValidEmail and is then rejected by IsLengthMaxFifty.
                DefaultValidatorOptions.When(DefaultValidatorOptions.WithMessage(DefaultValidatorExtensions.Must(DefaultValidatorOptions.WithMessage(DefaultValidatorExtensions.Must(DefaultValidatorOptions.Cascade(RuleFor((Person p) => p.Email), CascadeMode.StopOnFirstFailure), ValidatorHelpers.isValidEmail), "ERR_MSG_EMAIL"), ValidatorHelpers.IsLengthMaxFifty), "ERR_MSG_MAX_LENGTH_FIFTY"), (Person p) => !string.IsNullOrEmpty(p.Email));
                // PhoneNumber follows the email pattern: IsValidTelephoneNumber runs first, and
                // the length check runs only for a number that passes it.
                DefaultValidatorOptions.When(DefaultValidatorOptions.WithMessage(DefaultValidatorExtensions.Must(DefaultValidatorOptions.WithMessage(DefaultValidatorExtensions.Must(DefaultValidatorOptions.Cascade(RuleFor((Person p) => p.PhoneNumber), CascadeMode.StopOnFirstFailure), ValidatorHelpers.IsValidTelephoneNumber), "ERR_MSG_INVALID_PHONE_NUMBER"), ValidatorHelpers.IsLengthMaxFifty), "ERR_MSG_MAX_LENGTH_FIFTY"), (Person p) => !string.IsNullOrEmpty(p.PhoneNumber));
            });
        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.GetSecurityContext().UserId != null;
        }

		/// <summary>
		/// Returns the inherited Validate result, which holds at most one error per field chain,
		/// each carrying one of the keys above. An empty error list means every non-empty field
		/// passed its checks.
		/// </summary>
		public override ValidationResult IsSatisfiedby(Person entity)
		{
			return this.Validate(entity);
		}
	}
}
