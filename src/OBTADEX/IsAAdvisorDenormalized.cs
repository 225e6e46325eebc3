/*
 * Validates an AdvisorDenormalized with FluentValidation rules that the constructor registers and
 * that IsSatisfiedby runs through Validate. Each text field is checked only when it holds a value.
 * Each field reports at most one error key, from the first predicate that fails. The injected
 * repository, logger and security context are kept in fields, and IsLoginUser reads the security
 * context.
 */
using FluentValidation;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.OBTADEX;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.TagValidator;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators.TagBasedValidators.OBTADEX
{
    public class IsAAdvisorDenormalized : ITagSpecificValidator<AdvisorDenormalized>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public IsAAdvisorDenormalized(IValidationRepository validationRepository
        , ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // These rules apply only when the runtime type is exactly AdvisorDenormalized, so none
            // of them run for an instance of a subclass.
            When(model => model.GetType() == typeof(AdvisorDenormalized), () =>
            {
				 // StopOnFirstFailure means a DisplayName that fails IsLengthMinFour reports only
				 // ERR_MSG_MIN_LENGTH_FOUR and skips the max-length check. The trailing When
				 // covers both predicates, so a null or empty DisplayName passes.
				 RuleFor(p => p.DisplayName).Cascade(CascadeMode.StopOnFirstFailure)
				.Must(ValidatorHelpers.IsLengthMinFour).WithMessage("ERR_MSG_MIN_LENGTH_FOUR")
				.Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY")
				.When(p => !string.IsNullOrEmpty(p.DisplayName));
				 RuleFor(p => p.Email).Cascade(CascadeMode.StopOnFirstFailure)
				.Must(ValidatorHelpers.isValidEmail).WithMessage("ERR_MSG_EMAIL")
				.Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY")
				.When(p => !string.IsNullOrEmpty(p.Email));
				 RuleFor(p => p.Phone).Cascade(CascadeMode.StopOnFirstFailure)
				.Must(ValidatorHelpers.IsValidTelephoneNumber).WithMessage("ERR_MSG_INVALID_PHONE_NUMBER")
				.Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY")
				.When(p => !string.IsNullOrEmpty(p.Phone));
				 // When set, ProposedUserId and PersonId must both pass IsValidGuid. The two rules
				 // differ only in their error keys.
				 RuleFor(p => p.ProposedUserId).Cascade(CascadeMode.StopOnFirstFailure)
				.Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_INVALID_PROPOSED_USERID")
				.When(p => !string.IsNullOrEmpty(p.ProposedUserId));
				 RuleFor(p => p.MarketName).Cascade(CascadeMode.StopOnFirstFailure)
				.Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
				.Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY")
				.When(p => !string.IsNullOrEmpty(p.MarketName));
				 RuleFor(p => p.PersonId).Cascade(CascadeMode.StopOnFirstFailure)
				.Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_INVALID_ID")
				.When(p => !string.IsNullOrEmpty(p.PersonId));
            });

        }

        /// <summary>
        /// Returns true only when the security context's UserId is non-null. Both arguments are
        /// ignored.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null;
        }

         /// <summary>
         /// Runs the rules registered in the constructor and returns FluentValidation's result,
         /// whose failures carry the ERR_MSG keys as messages.
         /// </summary>
         public override FluentValidation.Results.ValidationResult IsSatisfiedby(AdvisorDenormalized entity)
        {
            return Validate(entity);
        }
    }
}
