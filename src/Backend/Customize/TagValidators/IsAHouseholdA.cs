/*
 * Validates a Person against a fixed set of field rules, reporting failures as uppercase message
 * keys such as ERR_MSG_REQUIRED. The constructor registers every rule once, and IsSatisfiedby runs
 * them all through Validate and returns the combined ValidationResult. Apart from the field
 * checks, one rule fails when the current security context has no user id, so an unauthenticated
 * caller gets YOU_ARE_NOT_LOGGED_IN alongside any field errors.
 */
using FluentValidation;
using FluentValidation.Results;
using Selise.Ecap.Entities.PrimaryEntities.PlatformDataService;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;

namespace TagValidators;

    public class IsAHousehold : ITagSpecificValidator<Person>
    {
        private readonly IValidationRepository validationRepository;
        /// <summary>
        /// Supplies the security context that IsLoginUser reads each time validation runs, not at
        /// construction.
        /// </summary>
        private readonly ISecurityContextProvider siteToken;
        public IsAHousehold(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;
            // The type test is exact, so an instance of a class derived from Person matches none
            // of these rules and validates as successful.
            When(model => model.GetType() == typeof(Person), () =>
            {
                // The login check is only attached to ItemId so that it has a property to report
                // against; the ItemId value itself is never examined.
                RuleFor(model => model.ItemId).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(IsLoginUser)
                    .WithMessage("YOU_ARE_NOT_LOGGED_IN");
                // StopOnFirstFailure makes each property report at most one message, so an empty
                // CustomerId gives ERR_MSG_REQUIRED only and not the length errors as well.
                RuleFor(p => p.CustomerId).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid)
                    .WithMessage("ERR_MSG_REQUIRED")
                    .Must(ValidatorHelpers.IsLengthMinFive).WithMessage("ERR_MSG_MIN_LENGTH_FIVE")
                    .Must(ValidatorHelpers.IsLengthMaxThirty).WithMessage("ERR_MSG_MAX_LENGTH_THIRTY");
                RuleFor(p => p.MarketName).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid)
                    .WithMessage("ERR_MSG_REQUIRED");
                RuleFor(p => p.PhoneNumber).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid)
                    .WithMessage("ERR_MSG_REQUIRED")
                    .Must(ValidatorHelpers.IsValidTelephoneNumber).WithMessage("ERR_MSG_INVALID_PHONE_NUMBER")
                    .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");
                RuleFor(p => p.Email).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid)
                    .WithMessage("ERR_MSG_REQUIRED")
                    .Must(ValidatorHelpers.isValidEmail).WithMessage("ERR_MSG_INVALID_EMAIL")
                    .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");
                RuleFor(p => p.Salutation).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid)
                    .WithMessage("ERR_MSG_REQUIRED");
                RuleFor(p => p.FirstName).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid)
                    .WithMessage("ERR_MSG_REQUIRED")
                    .Must(ValidatorHelpers.IsLengthMinTwo).WithMessage("ERR_MSG_MIN_LENGTH_TWO")
                    .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");
                RuleFor(p => p.LastName).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid)
                    .WithMessage("ERR_MSG_REQUIRED")
                    .Must(ValidatorHelpers.IsLengthMinTwo).WithMessage("ERR_MSG_MIN_LENGTH_TWO")
                    .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");
                RuleFor(p => p.Sex).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid)
                    .WithMessage("ERR_MSG_REQUIRED");
                // IsValid runs first, so IsValidDateOfBirth only sees values that passed the
                // required check.
                RuleFor(p => p.DateOfBirth).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid)
                    .WithMessage("ERR_MSG_REQUIRED")
                    .Must(ValidatorHelpers.IsValidDateOfBirth).WithMessage("ERR_MSG_INVALID_DATEOFBIRTH");
                RuleFor(p => p.Nationality).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid)
                    .WithMessage("ERR_MSG_REQUIRED");
            });
        }
        /// <summary>
        /// Both parameters are ignored, and the result depends only on whether the security context
        /// has a UserId.
        /// </summary>
        private bool IsLoginUser(EntityBase? arg1, string? arg2)
        {
            return siteToken.GetSecurityContext().UserId != null;
        }
        /// <summary>
        /// Each call runs all rules again on the given entity, and nothing is cached between calls.
        /// </summary>
        public override ValidationResult IsSatisfiedby(Person entity)
        {
            return Validate(entity);
        }
    }
