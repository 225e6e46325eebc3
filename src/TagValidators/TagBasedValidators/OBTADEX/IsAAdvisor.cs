/*
 * Validates a Person for an advisor tag by checking required names, contact details, a customer
 * number and optional identifiers against shared helper predicates. The constructor stores its
 * dependencies and registers every rule at once, so each instance carries the full rule set.
 * Callers go through IsSatisfiedby, which runs that set and returns the collected failures.
 */
using Dalsalix.Ecap.TagValidator;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.Entity;
using FluentValidation;
using FluentValidation.Results;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators.TagBasedValidators.OBTADEX
{
    public class IsAAdvisor : ITagSpecificValidator<Person>
    {
        readonly IValidationRepository validationRepository;
        readonly ISimpleLogger ecapLogger;
        readonly SecurityContext siteToken;

        public IsAAdvisor(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // GetType is compared exactly, so the rules run only when the runtime type is Person
            // itself; an instance of a class derived from Person would get none of them.
            When(model => model.GetType() == typeof(Person), ApplyAdvisorRules);
        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return (object)siteToken.UserId != null;
        }

        /// <summary>
        /// The result holds one failure per rule that failed, each carrying the code string given
        /// to WithMessage.
        /// </summary>
        public override ValidationResult IsSatisfiedby(Person entity)
        {
            return Validate(entity);
        }

        void ApplyAdvisorRules()
        {
            // VALIDATION RULES ON COMMON PERSON PROPERTIES
            RuleFor(p => p.Salutation).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED");

            // With StopOnFirstFailure, each property reports at most one message: a value failing
            // the first Must yields only ERR_MSG_REQUIRED, and the length checks are not reached.
            RuleFor(p => p.FirstName).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsLengthMinTwo).WithMessage("ERR_MSG_MIN_LENGTH_TWO").Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");

            RuleFor(p => p.LastName).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsLengthMinTwo).WithMessage("ERR_MSG_MIN_LENGTH_TWO").Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");

            // ProposedUserId is optional: a null or empty value skips the check, and only a
            // non-empty value must pass IsValidGuid.
            RuleFor(p => p.ProposedUserId).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_INVALID_PROPOSED_USERID").When(p => !string.IsNullOrEmpty(p.ProposedUserId));

            RuleFor(p => p.MarketName).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED");

            // ManagerNr, like DisplayName below, is checked for length only when present, so an
            // empty value passes.
            RuleFor(p => p.ManagerNr).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE").Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY").When(p => !string.IsNullOrEmpty(p.ManagerNr));

            RuleFor(p => p.DisplayName).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsLengthMinFour).WithMessage("ERR_MSG_MIN_LENGTH_FOUR").Must(ValidatorHelpers.IsLengthMaxHundred).WithMessage("ERR_MSG_MAX_LENGTH_ONE_HUNDRED").When(p => !string.IsNullOrEmpty(p.DisplayName));

            // CustomerId is required and, unlike the names, uses a thirty limit.
            RuleFor(p => p.CustomerId).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE").Must(ValidatorHelpers.IsLengthMaxThirty).WithMessage("ERR_MSG_MAX_LENGTH_THIRTY");

            // Format is checked before length, so an overlong malformed address reports
            // ERR_MSG_EMAIL.
            RuleFor(p => p.Email).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.isValidEmail).WithMessage("ERR_MSG_EMAIL").Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");

            RuleFor(p => p.PhoneNumber).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsValidTelephoneNumber).WithMessage("ERR_MSG_INVALID_PHONE_NUMBER").Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");
        }
    }
}
