/*
 * Validates an AdvisorDenormalized entity with FluentValidation rules registered in the
 * constructor, and returns the result through IsSatisfiedby. Each string property is checked only
 * when it is non-empty, so missing values pass and only supplied values must meet their format and
 * length checks. The repository and security provider are kept in fields, and among the members
 * shown only IsLoginUser reads one of them.
 */
using FluentValidation;
using Microsoft.Extensions.Logging;
using Dalsalix.Ecap.Entities.PrimaryEntities.OBTADEX;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators
{
    public class IsAAdvisorDenormalized : ITagSpecificValidator<AdvisorDenormalized>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;


        public IsAAdvisorDenormalized(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;
            // The exact type comparison means an instance of a type derived from
            // AdvisorDenormalized matches none of these rules and validates with no errors.
            When(model => model.GetType() == typeof(AdvisorDenormalized), () =>
            {
                // Cascade Stop ends the chain at the first failing check, and the trailing When
                // guards every check before it: a DisplayName of "abc" reports only
                // ERR_MSG_MIN_LENGTH_FOUR, while a null or empty one skips both checks.
                RuleFor(p => p.DisplayName)
                    .Cascade(CascadeMode.Stop)
                    .Must(ValidatorHelpers.IsLengthMinFour).WithMessage("ERR_MSG_MIN_LENGTH_FOUR")
                    .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY").
                    When(p => !string.IsNullOrEmpty(p.DisplayName));

                RuleFor(p => p.Email)
                    .Cascade(CascadeMode.Stop)
                    .Must(ValidatorHelpers.isValidEmail).WithMessage("ERR_MSG_EMAIL")
                    .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY").
                     When(p => !string.IsNullOrEmpty(p.Email));

                RuleFor(p => p.Phone)
                    .Cascade(CascadeMode.Stop)
                    .Must(ValidatorHelpers.IsValidTelephoneNumber).WithMessage("ERR_MSG_INVALID_PHONE_NUMBER")
                    .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY").
                    When(p => !string.IsNullOrEmpty(p.Phone));

                RuleFor(p => p.ProposedUserId)
                    .Cascade(CascadeMode.Stop)
                    .Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_INVALID_PROPOSED_USERID").
                    When(p => !string.IsNullOrEmpty(p.ProposedUserId));

                RuleFor(p => p.MarketName)
                    .Cascade(CascadeMode.Stop)
                    .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                    .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY").
                    When(p => !string.IsNullOrEmpty(p.MarketName));


                RuleFor(p => p.PersonId)
                    .Cascade(CascadeMode.Stop)
                    .Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_INVALID_ID")
                    .When(p => !string.IsNullOrEmpty(p.PersonId));


            });

        }
        /// <summary>
        /// Returns true when the current security context has a non-null UserId, reading the
        /// context fresh on each call.
        /// </summary>
        private bool IsLoginUser(Dalsalix.Ecap.GraphQL.Entity.EntityBase arg1, string arg2)
        {
            var context = siteToken.GetSecurityContext();
            return context.UserId != null;
        }
        /// <summary>
        /// Runs every rule registered in the constructor against the entity and hands back the
        /// FluentValidation result as is.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(AdvisorDenormalized entity)
        {
            return Validate(entity);
        }
    }
}
