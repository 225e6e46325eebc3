/*
 * Validates a Person for a tag. The constructor registers FluentValidation rules that run only
 * when the instance's runtime type is exactly Person, and IsSatisfiedby runs them through Validate
 * and returns the result. One rule checks the injected security context for a user id. The others
 * check required personal and contact fields through shared ValidatorHelpers predicates. Each
 * property has one chain, and each chain stops at its first failure, so at most one message code
 * is reported per property.
 */
using FluentValidation;
using FluentValidation.Results;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Selise.Ecap.Entity;
using TagValidators.MigratedFromWorkflow;
using Selise.Ecap.Infrastructure;
using Selise.Ecap.TagValidator;

namespace TagValidators.TagBasedValidators.OBTADEX
{
    /// <summary>
    /// Validator for IsAHousehold tag.
    /// </summary>
    internal class IsAHousehold : ITagSpecificValidator<Person>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        /// <summary>
        /// IsLoginUser reads this when Validate runs, not at construction, so the UserId it holds
        /// at validation time decides the login rule.
        /// </summary>
        private readonly SecurityContext siteToken;

        /// <summary>
        /// Initializes a new instance of the <see cref="IsAHousehold"/> class.
        /// </summary>
        /// <param name="validationRepository">The validation repository.</param>
        /// <param name="ecapLogger">The ecap logger.</param>
        /// <param name="siteToken">The site token.</param>
        public IsAHousehold(IValidationRepository validationRepository,
            ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // The type comparison is exact, so an instance of a class derived from Person skips
            // every rule registered in this block.
            this.When(model => model.GetType() == typeof(Person), () =>
            {
                // ItemId only anchors this rule. IsLoginUser ignores its value, so when the
                // context has no user id the failure is reported against ItemId.
                this.RuleFor(model => model.ItemId)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(this.IsLoginUser)
                    .WithMessage("You are not LoggedIn user");

                // StopOnFirstFailure ends a chain at its first failed check. For example, a
                // CustomerId failing IsValid yields only ERR_MSG_REQUIRED, and the two length
                // codes are never produced. The messages are codes, not display text.
                this.RuleFor(p => p.CustomerId)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValid)
                    .WithMessage("ERR_MSG_REQUIRED")
                    .Must(ValidatorHelpers.IsLengthMinFive)
                    .WithMessage("ERR_MSG_MIN_LENGTH_FIVE")
                    .Must(ValidatorHelpers.IsLengthMaxThirty)
                    .WithMessage("ERR_MSG_MAX_LENGTH_THIRTY");

                this.RuleFor(p => p.MarketName)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValid)
                    .WithMessage("ERR_MSG_REQUIRED");

                // The order decides which code a bad value gets. A value that passes IsValid but
                // fails IsValidTelephoneNumber reports ERR_MSG_INVALID_PHONE_NUMBER even if it is
                // also too long.
                this.RuleFor(p => p.PhoneNumber)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValid)
                    .WithMessage("ERR_MSG_REQUIRED")
                    .Must(ValidatorHelpers.IsValidTelephoneNumber)
                    .WithMessage("ERR_MSG_INVALID_PHONE_NUMBER")
                    .Must(ValidatorHelpers.IsLengthMaxFifty)
                    .WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");
                this.RuleFor(p => p.Email)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValid)
                    .WithMessage("ERR_MSG_REQUIRED")
                    .Must(ValidatorHelpers.isValidEmail)
                    .WithMessage("ERR_MSG_INVALID_EMAIL")
                    .Must(ValidatorHelpers.IsLengthMaxFifty)
                    .WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");

                this.RuleFor(p => p.Salutation)
                  .Cascade(CascadeMode.StopOnFirstFailure)
                  .Must(ValidatorHelpers.IsValid)
                  .WithMessage("ERR_MSG_REQUIRED");

                this.RuleFor(p => p.FirstName)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValid)
                    .WithMessage("ERR_MSG_REQUIRED")
                    .Must(ValidatorHelpers.IsLengthMinTwo)
                    .WithMessage("ERR_MSG_MIN_LENGTH_TWO")
                    .Must(ValidatorHelpers.IsLengthMaxFifty)
                    .WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");

                this.RuleFor(p => p.LastName)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValid)
                    .WithMessage("ERR_MSG_REQUIRED")
                    .Must(ValidatorHelpers.IsLengthMinTwo)
                    .WithMessage("ERR_MSG_MIN_LENGTH_TWO")
                    .Must(ValidatorHelpers.IsLengthMaxFifty)
                    .WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");

                this.RuleFor(p => p.Sex)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValid)
                    .WithMessage("ERR_MSG_REQUIRED");

                // IsValidDateOfBirth is reached only after IsValid passes, so it never sees a
                // value that IsValid rejected.
                this.RuleFor(p => p.DateOfBirth)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValid)
                    .WithMessage("ERR_MSG_REQUIRED")
                    .Must(ValidatorHelpers.IsValidDateOfBirth)
                    .WithMessage("ERR_MSG_INVALID_DATEOFBIRTH");

                this.RuleFor(p => p.Nationality)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ValidatorHelpers.IsValid)
                .WithMessage("ERR_MSG_REQUIRED");

            });
        }
        /// <summary>
        /// The signature matches the Must overload that receives the object being validated and the
        /// property value. Both arguments are ignored, so the result depends only on whether
        /// siteToken.UserId is set.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
          return this.siteToken.UserId != null;
         
        }

        /// <inheritdoc />
        public override ValidationResult IsSatisfiedby(Person entity)
        {
            // Runs the rules registered in the constructor against entity and returns their
            // failures in the result.
            return this.Validate(entity);
        }
    }
}
