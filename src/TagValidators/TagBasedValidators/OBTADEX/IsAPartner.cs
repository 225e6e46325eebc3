/*
 * Validates a Partner with FluentValidation rules. The constructor registers every rule inside one
 * condition, and IsSatisfiedby runs them through Validate and returns the result. Name must pass a
 * check on the injected security context and the required, string and length checks. MarketName is
 * required. The other fields are checked only when they hold a value: non-empty for strings, not
 * NaN for TotalProducts. Apart from the login message, the error texts are message keys rather
 * than display text.
 */
using FluentValidation;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.OBTADEX;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.Framework.FluentValidatorLib;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.TagValidator;
using System;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators.TagBasedValidators.OBTADEX
{
    public class IsAPartner : ITagSpecificValidator<Partner>
    {
        readonly IValidationRepository validationRepository;
        readonly ISimpleLogger ecapLogger;
        /// <summary>
        /// Security context read by IsLoginUser; it is the only injected dependency that the rules
        /// consult.
        /// </summary>
        readonly SecurityContext siteToken;
        public IsAPartner(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
            // The runtime type must equal Partner exactly, so a subclass instance skips every rule
            // below and validates with no errors.
            this.When(model => ((object)model).GetType() == typeof(Partner), () =>
            {
                // This is kept as its own rule, separate from the Name chain below, so a failed
                // login check does not stop the Name field checks from running and reporting.
                RuleFor(model => model.Name).Cascade(CascadeMode.StopOnFirstFailure)
                                         .Must(IsLoginUser).WithMessage("You are not logged in user");
                // With StopOnFirstFailure, only the first failing check in this chain is reported.
                // For example, a value failing the required check never reaches the length checks.
                RuleFor(p => p.Name).Cascade(CascadeMode.StopOnFirstFailure)
                                              .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                                              .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                                              .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                                              .Must(ValidatorHelpers.IsLengthMaxTwoFifty).WithMessage("ERR_MSG_MAX_LENGTH_TWO_FIFTY");
                // Same required, string and minimum-length checks as Name, but with no maximum
                // length check.
                RuleFor(p => p.MarketName).Cascade(CascadeMode.StopOnFirstFailure)
                                              .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                                              .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                                              .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE");
               
                // The trailing When applies to every check in the chain, so a null or empty
                // Description is not validated at all. Only non-empty values must meet the minimum
                // and maximum length checks.
                RuleFor(p => p.Description).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                    .Must(ValidatorHelpers.IsLengthMinFive).WithMessage("ERR_MSG_MIN_LENGTH_FIVE")
                    .Must(ValidatorHelpers.IsLengthMaxTwentyFiveHundred).WithMessage("ERR_MSG_MAX_LENGTH_TWENTY_FIVE_HUNDRED")
                    .When(p => !String.IsNullOrEmpty(p.Description));

                // An empty or null PartnerUrl is allowed. A non-empty one stops at the first of
                // the string or site-URL checks that fails.
                RuleFor(p => p.PartnerUrl).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                    .Must(ValidatorHelpers.IsValidSiteUrl).WithMessage("ERR_MSG_SITE_URL")
                    .When(p => !String.IsNullOrEmpty(p.PartnerUrl));

                // Logo and Icon share the same pattern: they are optional, but when present they
                // must pass the GUID-string check.
                RuleFor(p => p.Logo)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                                             .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                                             .Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_GUID_STRING")
                                             .When(p => !String.IsNullOrEmpty(p.Logo));
                RuleFor(p => p.Icon)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                                             .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                                             .Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_GUID_STRING")
                                             .When(p => !String.IsNullOrEmpty(p.Icon));

                // The NaN test means TotalProducts is read as a double here. A NaN value skips
                // both the integer and positive-number checks.
                RuleFor(p => p.TotalProducts).Cascade(CascadeMode.StopOnFirstFailure)
                                              .Must(ValidatorHelpers.IsValidInt).WithMessage("ERR_MSG_INT")
                                              .Must(ValidatorHelpers.IsPositiveIntValue).WithMessage("ERR_MSG_POSITIVE_NUMBER")
                                              .When(p => !double.IsNaN(p.TotalProducts));

                // Optional; a non-empty value must pass the email check, and the same applies to
                // KeyAccountManagerEmail below.
                RuleFor(p => p.HelplineEmail).Cascade(CascadeMode.StopOnFirstFailure)
                                                      .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                                                      .Must(ValidatorHelpers.isValidEmail).WithMessage("ERR_MSG_EMAIL")
                                                      .When(p => !String.IsNullOrEmpty(p.HelplineEmail));
                // Optional; a non-empty value must pass the telephone-number check.
                // KeyAccountManagerNumber below follows the same rule.
                RuleFor(p => p.HelplinePhone).Cascade(CascadeMode.StopOnFirstFailure)
                                              .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                                              .Must(ValidatorHelpers.IsValidTelephoneNumber).WithMessage("ERR_MSG_INVALID_PHONE").When(p => !String.IsNullOrEmpty(p.HelplinePhone));

                // Because of the non-empty guard, the minimum-length-one check can only see values
                // that already have at least one character.
                RuleFor(p => p.KeyAccountManagerDesignation).Cascade(CascadeMode.StopOnFirstFailure)
                                             .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                                             .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                                             .When(p => !String.IsNullOrEmpty(p.KeyAccountManagerDesignation));
                RuleFor(p => p.KeyAccountManagerEmail).Cascade(CascadeMode.StopOnFirstFailure)
                                                      .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                                                      .Must(ValidatorHelpers.isValidEmail).WithMessage("ERR_MSG_EMAIL")
                                                      .When(p => !String.IsNullOrEmpty(p.KeyAccountManagerEmail));
                RuleFor(p => p.KeyAccountManagerName).Cascade(CascadeMode.StopOnFirstFailure)
                                                     .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                                                     .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                                                     .When(p => !String.IsNullOrEmpty(p.KeyAccountManagerName));
                RuleFor(p => p.KeyAccountManagerNumber).Cascade(CascadeMode.StopOnFirstFailure)
                                              .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                                              .Must(ValidatorHelpers.IsValidTelephoneNumber).WithMessage("ERR_MSG_INVALID_PHONE").When(p => !String.IsNullOrEmpty(p.KeyAccountManagerNumber));

            });
        }

        /// <summary>
        /// Ignores both the validated entity and the Name value. The result depends only on whether
        /// siteToken's UserId, boxed to object, is non-null.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return (object)siteToken.UserId != null;
        }

        /// <summary>
        /// Entry point for callers. It returns FluentValidation's result, whose error list is empty
        /// when every applicable rule passes or when the type condition skips all rules.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Partner entity)
        {
            return this.Validate(entity);
        }
    }
}
