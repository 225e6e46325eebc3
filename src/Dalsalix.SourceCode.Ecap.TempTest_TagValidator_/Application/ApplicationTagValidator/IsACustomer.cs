/*
 * Validates a Person record against a fixed set of field rules plus a signed-in-user check, and
 * returns every failure as a FluentValidation result instead of throwing. The constructor
 * registers all rules once, inside an outer condition that the object's runtime type is exactly
 * Person. IsSatisfiedby then runs them through the base Validate call. Required fields are checked
 * every time, while optional fields sit inside conditions so they are checked only when they hold
 * a non-empty value. The security context passed in is stored in a field and read only while
 * validation runs, through IsLoginUser, which decides a single rule.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Ecap.TagValidator;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.Ecap.Entity;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators.TagBasedValidators.OBTADEX
{
    /// <summary>
    /// Holds only readonly fields set in the constructor plus the rules registered there, so one
    /// instance can validate many Person objects in turn; each call to IsSatisfiedby evaluates the
    /// same rule set against the entity it is given.
    /// </summary>
    public class IsACustomer : ITagSpecificValidator<Person>
    {
        private readonly IValidationRepository validationRepository;
        private readonly Dalsalix.Ecap.Infrastructure.ISimpleLogger ecapLogger;
        /// <summary>
        /// Read by IsLoginUser each time validation runs, not when the rules are built; a null
        /// context is allowed here and makes the login rule fail instead of throwing.
        /// </summary>
        private readonly Dalsalix.Ecap.Infrastructure.SecurityContext siteToken;

        #region Constructor and CTR

        /// <summary>
        /// Every rule is registered here, so the rule set is fixed for the lifetime of the
        /// instance; changing, adding or reordering rules means editing this body, and the order of
        /// the RuleFor calls sets the order in which failures appear in the result.
        /// </summary>
        public IsACustomer(IValidationRepository validationRepository, Dalsalix.Ecap.Infrastructure.ISimpleLogger ecapLogger, Dalsalix.Ecap.Infrastructure.SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // The comparison uses the exact runtime type, so an instance of a type derived from
            // Person matches nothing here, none of the rules below run, and the result comes back
            // with no errors.
            When(model => model.GetType() == (typeof(Person)), () =>
                                                                {
                                                                    // The predicate takes the root object and the
                                                                    // FirstName value but ignores both, so this rule's
                                                                    // outcome depends only on the security context; any
                                                                    // failure is reported against FirstName. It is a
                                                                    // separate chain from the FirstName rule further
                                                                    // down, so a user who is not signed in and sends an
                                                                    // empty first name gets both this message and
                                                                    // ERR_MSG_REQUIRED.
                                                                    RuleFor(model => model.FirstName).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
                                                                    // StopOnFirstFailure makes each chain halt at its
                                                                    // first failing check. For example, a null
                                                                    // CustomerId reports only ERR_MSG_REQUIRED, and the
                                                                    // length checks never run; a 40-character value
                                                                    // passes the presence and minimum checks and then
                                                                    // reports ERR_MSG_MAX_LENGTH_THIRTY. The messages
                                                                    // are codes, not display text.
                                                                    RuleFor(p => p.CustomerId).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE").Must(ValidatorHelpers.IsLengthMaxThirty).WithMessage("ERR_MSG_MAX_LENGTH_THIRTY");
                                                                    RuleFor(p => p.Salutation).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED");
                                                                    RuleFor(p => p.Sex).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED");
                                                                    // The date check runs only after the presence check
                                                                    // passes, so a missing date of birth yields
                                                                    // ERR_MSG_REQUIRED alone and never
                                                                    // ERR_MSG_INVALID_DATEOFBIRTH.
                                                                    RuleFor(p => p.DateOfBirth).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsDateOfBirthGreaterToday).WithMessage("ERR_MSG_INVALID_DATEOFBIRTH");
                                                                    // Same three-step pattern as CustomerId, with a
                                                                    // minimum of two and a maximum of fifty; LastName
                                                                    // below repeats it exactly.
                                                                    RuleFor(p => p.FirstName).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsLengthMinTwo).WithMessage("ERR_MSG_MIN_LENGTH_TWO").Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");
                                                                    RuleFor(p => p.LastName).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsLengthMinTwo).WithMessage("ERR_MSG_MIN_LENGTH_TWO").Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");

                                                                    // For optional fields like this one, null and ""
                                                                    // skip the rules entirely, so only a supplied value
                                                                    // can fail. A whitespace string such as " " is not
                                                                    // empty, so it does reach the checks inside.
                                                                    When(p => !string.IsNullOrEmpty(p.MiddleName), () =>
                                                                    {
                                                                        RuleFor(p => p.MiddleName).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsLengthMinTwo).WithMessage("ERR_MSG_MIN_LENGTH_TWO").Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");
                                                                    });
                                                                    // Street, City and State carry only a maximum-length
                                                                    // check, so any non-empty value up to that limit
                                                                    // passes.
                                                                    When(p => !string.IsNullOrEmpty(p.Street), () =>
                                                                     {
                                                                         RuleFor(p => p.Street).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");
                                                                     });
                                                                    When(p => !string.IsNullOrEmpty(p.City), () =>
                                                                     {
                                                                         RuleFor(p => p.City).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");
                                                                     });
                                                                    When(p => !string.IsNullOrEmpty(p.State), () =>
                                                                     {
                                                                         RuleFor(p => p.State).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");
                                                                     });
                                                                    // PostalCode has both bounds, two and ten, checked
                                                                    // in that order; a one-character code reports only
                                                                    // the minimum-length message.
                                                                    When(p => !string.IsNullOrEmpty(p.PostalCode), () =>
                                                                     {
                                                                         RuleFor(p => p.PostalCode).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsLengthMinTwo).WithMessage("ERR_MSG_MIN_LENGTH_TWO")
                                                                                                     .Must(ValidatorHelpers.IsLengthMaxTen).WithMessage("ERR_MSG_MAX_LENGTH_TEN");
                                                                     });

                                                                    // The format check sits between the presence and
                                                                    // length checks, so a malformed number that is also
                                                                    // too long reports ERR_MSG_INVALID_PHONE_NUMBER, and
                                                                    // ERR_MSG_MAX_LENGTH_FIFTEEN appears only for values
                                                                    // that pass the format check.
                                                                    RuleFor(p => p.PhoneNumber).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid)
                                                                                                      .WithMessage("ERR_MSG_REQUIRED")
                                                                                                      .Must(ValidatorHelpers.IsValidTelephoneNumber)
                                                                                                      .WithMessage("ERR_MSG_INVALID_PHONE_NUMBER")
                                                                                                      .Must(ValidatorHelpers.IsLengthMaxFifteen)
                                                                                                      .WithMessage("ERR_MSG_MAX_LENGTH_FIFTEEN");
                                                                    // Email follows the same order as PhoneNumber:
                                                                    // presence, then format, then a fifty-character
                                                                    // limit, each reached only when the step before it
                                                                    // passes.
                                                                    RuleFor(p => p.Email).Cascade(CascadeMode.StopOnFirstFailure)
                                                                                            .Must(ValidatorHelpers.IsValid)
                                                                                            .WithMessage("ERR_MSG_REQUIRED")
                                                                                            .Must(ValidatorHelpers.isValidEmail)
                                                                                            .WithMessage("ERR_MSG_INVALID_EMAIL")
                                                                                            .Must(ValidatorHelpers.IsLengthMaxFifty)
                                                                                            .WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");

                                                                    // MarketName and Nationality are required but have
                                                                    // no length or format limits here.
                                                                    RuleFor(p => p.MarketName).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED");
                                                                    RuleFor(p => p.Nationality).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED");

                                                                    // When DisplayName is given it must fall within the
                                                                    // minimum-four and maximum-one-hundred checks; a
                                                                    // three-character name reports
                                                                    // ERR_MSG_MIN_LENGTH_FOUR.
                                                                    When(p => !string.IsNullOrEmpty(p.DisplayName), () =>
                                                                    {
                                                                        RuleFor(p => p.DisplayName).Cascade(CascadeMode.StopOnFirstFailure)
                                                                                                      .Must(ValidatorHelpers.IsLengthMinFour)
                                                                                                      .WithMessage("ERR_MSG_MIN_LENGTH_FOUR")
                                                                                                      .Must(ValidatorHelpers.IsLengthMaxHundred)
                                                                                                      .WithMessage("ERR_MSG_MAX_LENGTH_ONE_HUNDRED");
                                                                    });
                                                                    // The two address lines share identical bounds,
                                                                    // minimum one and maximum two hundred fifty, and
                                                                    // each is checked only when non-empty.
                                                                    When(p => !string.IsNullOrEmpty(p.AddressLine1), () =>
                                                                    {

                                                                        RuleFor(p => p.AddressLine1).Cascade(CascadeMode.StopOnFirstFailure)
                                                                                                          .Must(ValidatorHelpers.IsLengthMinOne)
                                                                                                          .WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                                                                                                          .Must(ValidatorHelpers.IsLengthMaxTwoFifty)
                                                                                                          .WithMessage("ERR_MSG_MAX_LENGTH_TWO_FIFTY");
                                                                    });
                                                                    When(p => !string.IsNullOrEmpty(p.AddressLine2), () =>
                                                                    {

                                                                        RuleFor(p => p.AddressLine2).Cascade(CascadeMode.StopOnFirstFailure)
                                                                                                          .Must(ValidatorHelpers.IsLengthMinOne)
                                                                                                          .WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                                                                                                          .Must(ValidatorHelpers.IsLengthMaxTwoFifty)
                                                                                                          .WithMessage("ERR_MSG_MAX_LENGTH_TWO_FIFTY");


                                                                    });
                                                                    When(p => !string.IsNullOrEmpty(p.Designation), () =>
                                                                    {
                                                                        RuleFor(p => p.Designation).Cascade(CascadeMode.StopOnFirstFailure)
                                                                                                          .Must(ValidatorHelpers.IsLengthMinOne)
                                                                                                          .WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                                                                                                          .Must(ValidatorHelpers.IsLengthMaxThirty)
                                                                                                          .WithMessage("ERR_MSG_MAX_LENGTH_THIRTY");
                                                                    });
                                                                    // A supplied ProposedUserId is checked only by the
                                                                    // GUID helper, with no length rule; an empty one is
                                                                    // skipped.
                                                                    When(p => !string.IsNullOrEmpty(p.ProposedUserId), () =>
                                                                    {
                                                                        RuleFor(p => p.ProposedUserId).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidGuid)
                                                                                                          .WithMessage("ERR_MSG_INVALID_PROPOSED_USERID");
                                                                    });
                                                                    // AdvisorAssignStatus is checked only by its
                                                                    // dedicated helper, and only when a value is
                                                                    // present.
                                                                    When(p => !string.IsNullOrEmpty(p.AdvisorAssignStatus), () =>
                                                                    {
                                                                        RuleFor(p => p.AdvisorAssignStatus).Cascade(CascadeMode.StopOnFirstFailure)
                                                                                                          .Must(ValidatorHelpers.IsValidAdvisorAssignStatus)
                                                                                                          .WithMessage("ERR_MSG_ADVISOR_ASSIGNED_STATUS");
                                                                    });
                                                                    When(p => !string.IsNullOrEmpty(p.ManagerNr), () =>
                                                                    {
                                                                        RuleFor(p => p.ManagerNr).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsLengthMinOne)
                                                                                                          .WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                                                                                                          .Must(ValidatorHelpers.IsLengthMaxFifty)
                                                                                                          .WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");
                                                                    });
                                                                    // The guard tests the string form of CompanyId
                                                                    // rather than the property itself, so the GUID check
                                                                    // runs whenever that text is non-empty; a value
                                                                    // whose ToString returns "" skips it.
                                                                    When(p => !string.IsNullOrEmpty(p.CompanyId.ToString()), () =>
                                                                    {
                                                                        RuleFor(p => p.CompanyId).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidGuid)
                                                                                                          .WithMessage("ERR_MSG_INVALID_COMPANYID");
                                                                    });
                                                                    When(p => !string.IsNullOrEmpty(p.CompanyNr), () =>
                                                                    {
                                                                        RuleFor(p => p.CompanyNr).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsLengthMinOne)
                                                                                                          .WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                                                                                                          .Must(ValidatorHelpers.IsLengthMaxFifty)
                                                                                                          .WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");
                                                                    });
                                                                    When(p => !string.IsNullOrEmpty(p.CustomerNr), () =>
                                                                    {
                                                                        RuleFor(p => p.CustomerNr).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsLengthMinOne)
                                                                                                          .WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                                                                                                          .Must(ValidatorHelpers.IsLengthMaxFifty)
                                                                                                          .WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");
                                                                    });
                                                                    // ColorCode shares the ten-character upper bound
                                                                    // used by PostalCode and Currency.
                                                                    When(p => !string.IsNullOrEmpty(p.ColorCode), () =>
                                                                    {
                                                                        RuleFor(p => p.ColorCode).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsLengthMinOne)
                                                                                                          .WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                                                                                                          .Must(ValidatorHelpers.IsLengthMaxTen)
                                                                                                          .WithMessage("ERR_MSG_MAX_LENGTH_TEN");
                                                                    });
                                                                    // The plain-text contact lists get a single format
                                                                    // check each and no length limit, and both are
                                                                    // skipped when empty.
                                                                    When(p => !string.IsNullOrEmpty(p.ContactEmailsPlainText), () =>
                                                                    {
                                                                        RuleFor(p => p.ContactEmailsPlainText).Cascade(CascadeMode.StopOnFirstFailure)
                                                                                                             .Must(ValidatorHelpers.isValidEmailPlainText).WithMessage("ERR_MSG_INVALID_EMAIL");
                                                                    });
                                                                    // Any value rejected by the plain-text phone helper
                                                                    // reports the same ERR_MSG_INVALID_PHONE_NUMBER code
                                                                    // as the main PhoneNumber rule, so the property name
                                                                    // in the result is what tells the two apart.
                                                                    When(p => !string.IsNullOrEmpty(p.ContactPhoneNumbersPlainText), () =>
                                                                    {
                                                                        RuleFor(p => p.ContactPhoneNumbersPlainText).Cascade(CascadeMode.StopOnFirstFailure)
                                                                                                                    .Must(ValidatorHelpers.isValidPhoneNumPlainText)
                                                                                                                    .WithMessage("ERR_MSG_INVALID_PHONE_NUMBER");
                                                                    });
                                                                    // FATCADescription and PEPDetails have only a
                                                                    // fifty-character upper bound; any non-empty value
                                                                    // within it passes.
                                                                    When(p => !string.IsNullOrEmpty(p.FATCADescription), () =>
                                                                    {
                                                                        RuleFor(p => p.FATCADescription).Cascade(CascadeMode.StopOnFirstFailure)
                                                                                                       .Must(ValidatorHelpers.IsLengthMaxFifty)
                                                                                                       .WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");
                                                                    });
                                                                    When(p => !string.IsNullOrEmpty(p.PEPDetails), () =>
                                                                    {
                                                                        RuleFor(p => p.PEPDetails).Cascade(CascadeMode.StopOnFirstFailure)
                                                                                                  .Must(ValidatorHelpers.IsLengthMaxFifty)
                                                                                                  .WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");
                                                                    });
                                                                    // Currency is the last conditional rule inside the
                                                                    // outer Person type condition; rules added after it
                                                                    // but outside that condition would also run for
                                                                    // types derived from Person.
                                                                    When(p => !string.IsNullOrEmpty(p.Currency), () =>
                                                                    {
                                                                        RuleFor(p => p.Currency).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsLengthMinOne)
                                                                                                           .WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                                                                                                           .Must(ValidatorHelpers.IsLengthMaxTen)
                                                                                                           .WithMessage("ERR_MSG_MAX_LENGTH_TEN");
                                                                    });
                                                                });
        }
        #endregion

        #region Methods

        /// <summary>
        /// Used as the predicate for the login rule on FirstName; both arguments are unused, and
        /// the result comes only from the siteToken field as it stands when validation runs.
        /// </summary>
        private bool IsLoginUser(Dalsalix.Ecap.Entity.EntityBase arg1, string arg2)
        {
            // Both tests are needed: a missing context or a context without a UserId each return
            // false, and the rule then reports "You are not LoggedIn user".
            if (siteToken != null && siteToken.UserId != null)
                return true;
            return false;
        }

        /// <summary>
        /// Triggers basic contract validation for associated entity
        /// </summary>
        /// <param name="entity">Associated entity</param>
        /// <returns>Validation result as type of ValidationResult</returns>
        public override ValidationResult IsSatisfiedby(Person entity)
        {
            // Runs every rule registered in the constructor against the entity and returns the
            // collected failures; an entity that breaks several rules gets one failure per failing
            // chain, not just the first one.
            return base.Validate(entity);
        }
        #endregion


    }
}
