/*
 * Validates a CampaignSegmentation using FluentValidation rules registered in the constructor and
 * run through IsSatisfiedby. Each property's rule first checks that a value is present, then
 * checks its format or length. Failures are reported as message keys, not display text.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Ecap.Entities.PrimaryEntities.SLSN;
using Dalsalix.Ecap.GraphQL.Entity;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;

namespace TagValidators
{
    public class IsACampaignSegmentation : ITagSpecificValidator<CampaignSegmentation>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISecurityContextProvider _securityContext;

        public IsACampaignSegmentation(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            _validationRepository = validationRepository;
            _securityContext = siteToken;
            // The rules apply only when the runtime type is exactly CampaignSegmentation, so an
            // instance of a derived type skips every rule and validates with no failures.
            When(model => model.GetType() == typeof(CampaignSegmentation), () =>
            {
                // CascadeMode.Stop ends a property's chain at its first failure, so an empty
                // AdvisorPersonId yields only ERR_MSG_REQUIRED and never also ERR_MSG_INVALID_ID.
                RuleFor(entity => entity.AdvisorPersonId).Cascade(CascadeMode.Stop).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_INVALID_ID");
                RuleFor(entity => entity.AdvisorPromotionId).Cascade(CascadeMode.Stop).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_INVALID_ID");
                RuleFor(entity => entity.WorkflowInstanceId).Cascade(CascadeMode.Stop).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_INVALID_ID");
                RuleFor(entity => entity.CustomerPersonId).Cascade(CascadeMode.Stop).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_INVALID_ID");
                // Names are checked for presence, then minimum length, then maximum length; a
                // three-character name fails with ERR_MSG_MIN_LENGTH_FOUR and the maximum check is
                // never reached.
                RuleFor(entity => entity.AdvisorName).Cascade(CascadeMode.Stop).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsLengthMinFour).WithMessage("ERR_MSG_MIN_LENGTH_FOUR").Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");
                RuleFor(entity => entity.CustomerName).Cascade(CascadeMode.Stop).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsLengthMinFour).WithMessage("ERR_MSG_MIN_LENGTH_FOUR").Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");
                RuleFor(entity => entity.AdvisorEmail).Cascade(CascadeMode.Stop).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.isValidEmail).WithMessage("ERR_MSG_EMAIL");
                RuleFor(entity => entity.CustomerEmail).Cascade(CascadeMode.Stop).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.isValidEmail).WithMessage("ERR_MSG_EMAIL");
                RuleFor(entity => entity.CustomerPhoneNumber).Cascade(CascadeMode.Stop).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsValidPhoneNumber).WithMessage("ERR_MSG_PHONE_NUM");

            });

        }

        /// <summary>
        /// Ignores both arguments and returns true only when the current security context carries a
        /// UserId.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return _securityContext.GetSecurityContext().UserId != null;
        }

        /// <summary>
        /// Runs every registered rule and gathers failures from different properties into one
        /// ValidationResult, because Stop applies only within each property's own chain.
        /// </summary>
        public override ValidationResult IsSatisfiedby(CampaignSegmentation entity)
        {
            return Validate(entity);
        }
    }
}
