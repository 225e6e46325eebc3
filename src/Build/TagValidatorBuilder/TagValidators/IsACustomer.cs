/*
 * Checks a Person against FluentValidation rules: one login check that reads the current security
 * context, then format and length rules for each property. The constructor registers every rule
 * once inside a single When block, so none of them applies unless the model's runtime type is
 * exactly Person. IsSatisfiedby runs those rules through the base Validate and returns the
 * collected failures, each carrying YOU_ARE_NOT_LOGGED_IN or one of the ERR_MSG_ codes.
 * IsLoginUser is the only rule that depends on state outside the Person, and it asks the injected
 * security context provider each time validation runs.
 */
using Dalsalix.Ecap.Entities.PrimaryEntities.PlatformDataService;
using Dalsalix.Ecap.GraphQL.TagValidator;
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Ecap.Infrastructure;
using Microsoft.Extensions.Logging;
using Dalsalix.Ecap.GraphQL.Entity;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators
{
    /// <summary>
    /// Validator for Person that builds its rules with FluentValidation methods inherited through
    /// its base type; the rules are fixed at construction and reused for every IsSatisfiedby call.
    /// </summary>
    public class IsACustomer : ITagSpecificValidator<Person>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ILogger<IsACustomer> ecapLogger;
        /// <summary>
        /// Provider queried by IsLoginUser while validation runs, not at construction, so the login
        /// check uses whatever security context the provider returns at the moment IsSatisfiedby is
        /// called.
        /// </summary>
        private readonly ISecurityContextProvider siteToken;

        /// <summary>
        /// Rules are built here once rather than per call; the method group IsLoginUser captures
        /// this instance, so siteToken is read through the field only when that rule executes.
        /// </summary>
        public IsACustomer(IValidationRepository validationRepository, ILogger<IsACustomer> ecapLogger, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
            
            // The condition compares the exact runtime type, so an object of a class derived from
            // Person skips every rule registered in this block.
            this.When
            (
                model => model.GetType() == typeof(Person),
                () =>
                {
                    // IsLoginUser ignores both the Person and the FirstName value, so this rule
                    // depends only on the security context, yet its failure is reported under the
                    // FirstName property. The chain has no When, so it runs even when FirstName is
                    // null or empty. It is separate from the FirstName length chain further down,
                    // so a login failure does not stop those length checks.
                    RuleFor(model => model.FirstName)
                    .Cascade(CascadeMode.Stop)
                    .Must(IsLoginUser)
                    .WithMessage("YOU_ARE_NOT_LOGGED_IN");
                    // Pattern used for most properties below: Cascade Stop ends the chain at the
                    // first failing Must, so at most one message is reported per property. The
                    // trailing When covers the whole chain, so a null or empty value skips every
                    // check and counts as valid. For example, CustomerId "" is skipped entirely,
                    // while a non-empty value rejected by the first helper reports only
                    // ERR_MSG_MIN_LENGTH_ONE and the maximum check never runs.
                    RuleFor(p => p.CustomerId)
                    .Cascade(CascadeMode.Stop)
                    .Must(ValidatorHelpers.IsLengthMinOne)
                    .WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                    .Must(ValidatorHelpers.IsLengthMaxFifty)
                    .WithMessage("ERR_MSG_MAX_LENGTH_FIFTY")
                    .When(p => !string.IsNullOrEmpty(p.CustomerId));

                    RuleFor(p => p.Salutation)
                    .Cascade(CascadeMode.Stop)
                    .Must(DataValidationHelper.IsValidSalutation)
                    .WithMessage("ERR_MSG_INVALID_SALUTATION")
                    .When(p => !string.IsNullOrEmpty(p.Salutation));

                    RuleFor(p => p.Sex)
                    .Cascade(CascadeMode.Stop)
                    .Must(DataValidationHelper.IsValidGender)
                    .WithMessage("ERR_MSG_INVALID_GENDER")
                    .When(p => !string.IsNullOrEmpty(p.Sex));

                    // Because of the empty-value guard, a missing FirstName passes here; only the
                    // login rule above still runs for it.
                    RuleFor(p => p.FirstName)
                    .Cascade(CascadeMode.Stop)
                    .Must(ValidatorHelpers.IsLengthMinTwo)
                    .WithMessage("ERR_MSG_MIN_LENGTH_TWO")
                    .Must(ValidatorHelpers.IsLengthMaxFifty)
                    .WithMessage("ERR_MSG_MAX_LENGTH_FIFTY")
                    .When(p => !string.IsNullOrEmpty(p.FirstName));

                    RuleFor(p => p.LastName)
                    .Cascade(CascadeMode.Stop)
                    .Must(ValidatorHelpers.IsLengthMinTwo)
                    .WithMessage("ERR_MSG_MIN_LENGTH_TWO")
                    .Must(ValidatorHelpers.IsLengthMaxFifty)
                    .WithMessage("ERR_MSG_MAX_LENGTH_FIFTY")
                    .When(p => !string.IsNullOrEmpty(p.LastName));

                    RuleFor(p => p.MiddleName)
                    .Cascade(CascadeMode.Stop)
                    .Must(ValidatorHelpers.IsLengthMinTwo)
                    .WithMessage("ERR_MSG_MIN_LENGTH_TWO")
                    .Must(ValidatorHelpers.IsLengthMaxFifty)
                    .WithMessage("ERR_MSG_MAX_LENGTH_FIFTY")
                    .When(p => !string.IsNullOrEmpty(p.MiddleName));

                    // Street, City and State have only an upper-bound helper, so any non-empty
                    // value passes unless IsLengthMaxFifty rejects it.
                    RuleFor(p => p.Street)
                    .Cascade(CascadeMode.Stop)
                    .Must(ValidatorHelpers.IsLengthMaxFifty)
                    .WithMessage("ERR_MSG_MAX_LENGTH_FIFTY")
                    .When(p => !string.IsNullOrEmpty(p.Street));

                    RuleFor(p => p.City)
                    .Cascade(CascadeMode.Stop)
                    .Must(ValidatorHelpers.IsLengthMaxFifty)
                    .WithMessage("ERR_MSG_MAX_LENGTH_FIFTY")
                    .When(p => !string.IsNullOrEmpty(p.City));

                    RuleFor(p => p.State)
                    .Cascade(CascadeMode.Stop)
                    .Must(ValidatorHelpers.IsLengthMaxFifty)
                    .WithMessage("ERR_MSG_MAX_LENGTH_FIFTY")
                    .When(p => !string.IsNullOrEmpty(p.State));

                    // PostalCode pairs the two-character minimum helper with the ten-character
                    // maximum helper; each message key names its limit, so changing a helper here
                    // means changing its message key too.
                    RuleFor(p => p.PostalCode)
                    .Cascade(CascadeMode.Stop)
                    .Must(ValidatorHelpers.IsLengthMinTwo)
                    .WithMessage("ERR_MSG_MIN_LENGTH_TWO")
                    .Must(ValidatorHelpers.IsLengthMaxTen)
                    .WithMessage("ERR_MSG_MAX_LENGTH_TEN")
                    .When(p => !string.IsNullOrEmpty(p.PostalCode));

                    // The format helper runs first, so a malformed number reports
                    // ERR_MSG_INVALID_PHONE_NUMBER and the length check is skipped. The second
                    // Must uses the two-argument overload whose first argument is the Person being
                    // validated; it rereads PhoneNumber from it and passes the limit 17 to
                    // DataValidationHelper.IsLengthUpToMax, matching ERR_MSG_MAX_LENGTH_SEVENTEEN.
                    RuleFor(p => p.PhoneNumber)
                    .Cascade(CascadeMode.Stop)
                    .Must(ValidatorHelpers.IsValidTelephoneNumber)
                    .WithMessage("ERR_MSG_INVALID_PHONE_NUMBER")
                    .Must((p, context) => DataValidationHelper.IsLengthUpToMax(p.PhoneNumber, 17))
                    .WithMessage("ERR_MSG_MAX_LENGTH_SEVENTEEN")
                    .When(p => !string.IsNullOrEmpty(p.PhoneNumber));

                    // Format is checked before length, so a malformed address reports
                    // ERR_MSG_INVALID_EMAIL and the fifty-character check does not run.
                    RuleFor(p => p.Email)
                    .Cascade(CascadeMode.Stop)
                    .Must(ValidatorHelpers.isValidEmail)
                    .WithMessage("ERR_MSG_INVALID_EMAIL")
                    .Must(ValidatorHelpers.IsLengthMaxFifty)
                    .WithMessage("ERR_MSG_MAX_LENGTH_FIFTY")
                    .When(p => !string.IsNullOrEmpty(p.Email));

                    // DisplayName uses its own bounds, the four-character minimum and the
                    // one-hundred maximum helpers, unlike the two-to-fifty range used for the name
                    // fields above.
                    RuleFor(p => p.DisplayName)
                    .Cascade(CascadeMode.Stop)
                    .Must(ValidatorHelpers.IsLengthMinFour)
                    .WithMessage("ERR_MSG_MIN_LENGTH_FOUR")
                    .Must(ValidatorHelpers.IsLengthMaxHundred)
                    .WithMessage("ERR_MSG_MAX_LENGTH_ONE_HUNDRED")
                    .When(p => !string.IsNullOrEmpty(p.DisplayName));

                    RuleFor(p => p.AddressLine1)
                    .Cascade(CascadeMode.Stop)
                    .Must(ValidatorHelpers.IsLengthMinOne)
                    .WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                    .Must(ValidatorHelpers.IsLengthMaxTwoFifty)
                    .WithMessage("ERR_MSG_MAX_LENGTH_TWO_FIFTY")
                    .When(p => !string.IsNullOrEmpty(p.AddressLine1));

                    RuleFor(p => p.AddressLine2)
                    .Cascade(CascadeMode.Stop)
                    .Must(ValidatorHelpers.IsLengthMinOne)
                    .WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                    .Must(ValidatorHelpers.IsLengthMaxTwoFifty)
                    .WithMessage("ERR_MSG_MAX_LENGTH_TWO_FIFTY")
                    .When(p => !string.IsNullOrEmpty(p.AddressLine2));

                    RuleFor(p => p.Designation)
                    .Cascade(CascadeMode.Stop)
                    .Must(ValidatorHelpers.IsLengthMinOne)
                    .WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                    .Must(ValidatorHelpers.IsLengthMaxThirty)
                    .WithMessage("ERR_MSG_MAX_LENGTH_THIRTY")
                    .When(p => !string.IsNullOrEmpty(p.Designation));

                    // ProposedUserId is checked only by the Guid helper; no length rule is
                    // attached, so the helper alone decides what passes.
                    RuleFor(p => p.ProposedUserId)
                    .Cascade(CascadeMode.Stop)
                    .Must(ValidatorHelpers.IsValidGuid)
                    .WithMessage("ERR_MSG_INVALID_PROPOSED_USERID")
                    .When(p => !string.IsNullOrEmpty(p.ProposedUserId));

                    RuleFor(p => p.AdvisorAssignStatus)
                    .Cascade(CascadeMode.Stop)
                    .Must(ValidatorHelpers.IsValidAdvisorAssignStatus)
                    .WithMessage("ERR_MSG_ADVISOR_ASSIGNED_STATUS")
                    .When(p => !string.IsNullOrEmpty(p.AdvisorAssignStatus));

                    RuleFor(p => p.ManagerNr)
                    .Cascade(CascadeMode.Stop)
                    .Must(ValidatorHelpers.IsLengthMinOne)
                    .WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                    .Must(ValidatorHelpers.IsLengthMaxFifty)
                    .WithMessage("ERR_MSG_MAX_LENGTH_FIFTY")
                    .When(p => !string.IsNullOrEmpty(p.ManagerNr));

                    // Unlike the other guards, this one tests the string form of CompanyId
                    // produced by ToString, and the Guid helper then receives the CompanyId value
                    // itself.
                    RuleFor(p => p.CompanyId)
                    .Cascade(CascadeMode.Stop)
                    .Must(ValidatorHelpers.IsValidGuid)
                    .WithMessage("ERR_MSG_INVALID_COMPANYID")
                    .When(p => !string.IsNullOrEmpty(p.CompanyId.ToString()));

                    RuleFor(p => p.CompanyNr)
                    .Cascade(CascadeMode.Stop)
                    .Must(ValidatorHelpers.IsLengthMinOne)
                    .WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                    .Must(ValidatorHelpers.IsLengthMaxFifty)
                    .WithMessage("ERR_MSG_MAX_LENGTH_FIFTY")
                    .When(p => !string.IsNullOrEmpty(p.CompanyNr));

                    RuleFor(p => p.CustomerNr)
                    .Cascade(CascadeMode.Stop)
                    .Must(ValidatorHelpers.IsLengthMinOne)
                    .WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                    .Must(ValidatorHelpers.IsLengthMaxFifty)
                    .WithMessage("ERR_MSG_MAX_LENGTH_FIFTY")
                    .When(p => !string.IsNullOrEmpty(p.CustomerNr));

                    RuleFor(p => p.ColorCode)
                    .Cascade(CascadeMode.Stop)
                    .Must(ValidatorHelpers.IsLengthMinOne)
                    .WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                    .Must(ValidatorHelpers.IsLengthMaxTen)
                    .WithMessage("ERR_MSG_MAX_LENGTH_TEN")
                    .When(p => !string.IsNullOrEmpty(p.ColorCode));

                    // ContactEmailsPlainText and ContactPhoneNumbersPlainText are each validated
                    // as one string by plain-text helpers and reuse the codes from Email and
                    // PhoneNumber, so only the property name on a failure shows which field it
                    // came from.
                    RuleFor(p => p.ContactEmailsPlainText)
                    .Cascade(CascadeMode.Stop)
                    .Must(ValidatorHelpers.isValidEmailPlainText)
                    .WithMessage("ERR_MSG_INVALID_EMAIL")
                    .When(p => !string.IsNullOrEmpty(p.ContactEmailsPlainText));

                    RuleFor(p => p.ContactPhoneNumbersPlainText)
                    .Cascade(CascadeMode.Stop)
                    .Must(DataValidationHelper.IsValidPhoneNumPlainText)
                    .WithMessage("ERR_MSG_INVALID_PHONE_NUMBER")
                    .When(p => !string.IsNullOrEmpty(p.ContactPhoneNumbersPlainText));

                    RuleFor(p => p.FATCADescription)
                    .Cascade(CascadeMode.Stop)
                    .Must(ValidatorHelpers.IsLengthMaxFifty)
                    .WithMessage("ERR_MSG_MAX_LENGTH_FIFTY")
                    .When(p => !string.IsNullOrEmpty(p.FATCADescription));

                    RuleFor(p => p.PEPDetails)
                    .Cascade(CascadeMode.Stop)
                    .Must(ValidatorHelpers.IsLengthMaxFifty)
                    .WithMessage("ERR_MSG_MAX_LENGTH_FIFTY")
                    .When(p => !string.IsNullOrEmpty(p.PEPDetails));

                    RuleFor(p => p.Currency)
                    .Cascade(CascadeMode.Stop)
                    .Must(ValidatorHelpers.IsLengthMinOne)
                    .WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                    .Must(ValidatorHelpers.IsLengthMaxTen)
                    .WithMessage("ERR_MSG_MAX_LENGTH_TEN")
                    .When(p => !string.IsNullOrEmpty(p.Currency));

                    // TypeOfUser, LivingSituation, CustomerStatus, TypeOfCustomer and
                    // Correspondence are checked by DataValidationHelper predicates and all report
                    // the shared code ERR_MSG_STRING, so the failure's property name is what tells
                    // them apart.
                    RuleFor(p => p.TypeOfUser)
                    .Cascade(CascadeMode.Stop)
                    .Must(DataValidationHelper.IsValidCustomerTypeOfUser)
                    .WithMessage("ERR_MSG_STRING")
                    .When(p => !string.IsNullOrEmpty(p.TypeOfUser));

                    RuleFor(p => p.NationalID)
                    .Cascade(CascadeMode.Stop)
                    .Must(ValidatorHelpers.IsLengthMinOne)
                    .WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                    .Must(ValidatorHelpers.IsLengthMaxFifty)
                    .WithMessage("ERR_MSG_MAX_LENGTH_FIFTY")
                    .When(p => !string.IsNullOrEmpty(p.NationalID));

                    RuleFor(p => p.BirthPlace)
                    .Cascade(CascadeMode.Stop)
                    .Must(ValidatorHelpers.IsLengthMinOne)
                    .WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                    .Must(ValidatorHelpers.IsLengthMaxFifty)
                    .WithMessage("ERR_MSG_MAX_LENGTH_FIFTY")
                    .When(p => !string.IsNullOrEmpty(p.BirthPlace));

                    RuleFor(p => p.LivingSituation)
                    .Cascade(CascadeMode.Stop)
                    .Must(DataValidationHelper.IsValidCustomerLivingSituation)
                    .WithMessage("ERR_MSG_STRING")
                    .When(p => !string.IsNullOrEmpty(p.LivingSituation));

                    RuleFor(p => p.CustomerStatus)
                    .Cascade(CascadeMode.Stop)
                    .Must(DataValidationHelper.IsValidAdditionalInfoCustomerStatus)
                    .WithMessage("ERR_MSG_STRING")
                    .When(p => !string.IsNullOrEmpty(p.CustomerStatus));

                    RuleFor(p => p.TypeOfCustomer)
                    .Cascade(CascadeMode.Stop)
                    .Must(DataValidationHelper.IsValidAdditionalInfoTypeOfCustomer)
                    .WithMessage("ERR_MSG_STRING")
                    .When(p => !string.IsNullOrEmpty(p.TypeOfCustomer));

                    RuleFor(p => p.Correspondence)
                    .Cascade(CascadeMode.Stop)
                    .Must(DataValidationHelper.IsValidAdditionalInfoCorrespondence)
                    .WithMessage("ERR_MSG_STRING")
                    .When(p => !string.IsNullOrEmpty(p.Correspondence));

                    RuleFor(p => p.RecommendingPerson)
                    .Cascade(CascadeMode.Stop)
                    .Must(ValidatorHelpers.IsLengthMinOne)
                    .WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                    .Must(ValidatorHelpers.IsLengthMaxFifty)
                    .WithMessage("ERR_MSG_MAX_LENGTH_FIFTY")
                    .When(p => !string.IsNullOrEmpty(p.RecommendingPerson));

                    // ClientInfo, like the two address lines, is capped by IsLengthMaxTwoFifty,
                    // the largest limit named in this block.
                    RuleFor(p => p.ClientInfo)
                    .Cascade(CascadeMode.Stop)
                    .Must(ValidatorHelpers.IsLengthMinOne)
                    .WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                    .Must(ValidatorHelpers.IsLengthMaxTwoFifty)
                    .WithMessage("ERR_MSG_MAX_LENGTH_TWO_FIFTY")
                    .When(p => !string.IsNullOrEmpty(p.ClientInfo));
                }
            );
        }

        /// <summary>
        /// Predicate for the FirstName login rule. Its signature fits the FluentValidation Must
        /// overload that passes the object being validated and the property value; both are
        /// ignored. It returns true when the current security context has a non-null UserId and
        /// false otherwise.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            // GetSecurityContext is called on every evaluation rather than cached, so the result
            // depends on what the provider returns at that call.
            return siteToken.GetSecurityContext().UserId != null ? true : false;
        }

        /// <summary>
        /// Entry point for callers: runs every rule registered in the constructor against the
        /// entity and returns FluentValidation's ValidationResult, which collects failures instead
        /// of throwing; callers read IsValid and Errors to act on the outcome.
        /// </summary>
        public override ValidationResult IsSatisfiedby(Person entity)
        {
            return base.Validate(entity);
        }
    }
}
