/*
 * Checks a CampaignSegmentation field by field and returns the failures as a FluentValidation
 * result. The constructor registers every rule once, inside one When block keyed on the entity's
 * exact runtime type, and IsSatisfiedby later runs them all through Validate. Each rule chains its
 * checks with StopOnFirstFailure, so a property adds at most one error, from the first check it
 * fails.
 */
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.Entity.Models.DbProviderContext;
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Ecap.Framework;
using Dalsalix.Ecap.Framework.Contracts.DataAccess;
using Dalsalix.Ecap.TagValidator;
using Dalsalix.Ecap.Contracts.Services.EntityRelatedInformation;
using Dalsalix.Ecap.SecurityManagement.Contracts.Services.UserManagement;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.TagValidator.ValidationMessageCollections;

using Dalsalix.Ecap.Framework.Contracts.Constant;
using Dalsalix.Ecap.Framework.Contracts.Models;
using Dalsalix.Ecap.TagValidator.TagBasedValidators;
using Dalsalix.Ecap.Infrastructure.Constants;
using Dalsalix.Ecap.SecurityManagement.Contracts.Models.UserManagement;
using Dalsalix.Ecap.Framework.Contracts;
using Dalsalix.Ecap.Entity.Models.RegularQueries;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.SLSN;



namespace TagValidators.TagBasedValidators.OBTADEX
{
    public class IsACampaignSegmentation : ITagSpecificValidator<CampaignSegmentation>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public IsACampaignSegmentation(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // Comparing GetType for equality, rather than using an is test, means an instance of a
            // type derived from CampaignSegmentation matches no rule, and Validate returns a
            // result with no errors for it. New rules belong inside this block so they keep the
            // same guard.
            When(model => model.GetType() == typeof(CampaignSegmentation), () =>
            {

                // If the value fails IsValid, only ERR_MSG_REQUIRED is reported and IsValidGuid is
                // skipped; ERR_MSG_INVALID_ID can appear only after IsValid has passed. The next
                // three id rules follow the same pattern.
                RuleFor(p => p.AdvisorPersonId).Cascade(CascadeMode.StopOnFirstFailure)
                                              .Must(MigratedFromWorkflow.ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                                               .Must(MigratedFromWorkflow.ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_INVALID_ID");



                // Each property is its own rule, so a missing AdvisorPersonId and a missing
                // AdvisorPromotionId give two separate errors.
                RuleFor(p => p.AdvisorPromotionId).Cascade(CascadeMode.StopOnFirstFailure)
                                              .Must(MigratedFromWorkflow.ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                                               .Must(MigratedFromWorkflow.ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_INVALID_ID");



                RuleFor(p => p.WorkflowInstanceId).Cascade(CascadeMode.StopOnFirstFailure)
                                              .Must(MigratedFromWorkflow.ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                                               .Must(MigratedFromWorkflow.ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_INVALID_ID");



                // All four id rules share the same message keys, so callers tell them apart by the
                // property name on each failure, not by the message.
                RuleFor(p => p.CustomerPersonId).Cascade(CascadeMode.StopOnFirstFailure)
                                              .Must(MigratedFromWorkflow.ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                                               .Must(MigratedFromWorkflow.ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_INVALID_ID");



                // The three checks run in order: a name that fails IsLengthMinFour never reaches
                // IsLengthMaxFifty, so it reports ERR_MSG_MIN_LENGTH_FOUR alone.
                RuleFor(p => p.AdvisorName).Cascade(CascadeMode.StopOnFirstFailure)
                                              .Must(MigratedFromWorkflow.ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                                               .Must(MigratedFromWorkflow.ValidatorHelpers.IsLengthMinFour).WithMessage("ERR_MSG_MIN_LENGTH_FOUR")
                                                 .Must(MigratedFromWorkflow.ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");



                // Uses the same helper methods as AdvisorName, so any change to those helpers
                // affects both rules.
                RuleFor(p => p.CustomerName).Cascade(CascadeMode.StopOnFirstFailure)
                                              .Must(MigratedFromWorkflow.ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                                               .Must(MigratedFromWorkflow.ValidatorHelpers.IsLengthMinFour).WithMessage("ERR_MSG_MIN_LENGTH_FOUR")
                                                 .Must(MigratedFromWorkflow.ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");



                // IsValid runs before isValidEmail; if it fails, only ERR_MSG_REQUIRED is reported
                // and the email format check is skipped.
                RuleFor(p => p.AdvisorEmail).Cascade(CascadeMode.StopOnFirstFailure)
                                              .Must(MigratedFromWorkflow.ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                                           .Must(MigratedFromWorkflow.ValidatorHelpers.isValidEmail).WithMessage("ERR_MSG_EMAIL");
                                              
                RuleFor(p => p.CustomerEmail).Cascade(CascadeMode.StopOnFirstFailure)
                                              .Must(MigratedFromWorkflow.ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                                           .Must(MigratedFromWorkflow.ValidatorHelpers.isValidEmail).WithMessage("ERR_MSG_EMAIL");
                                           

                // The same two-step chain, with IsValidPhoneNumber as the second step;
                // ERR_MSG_PHONE_NUM is reported only after IsValid has passed.
                RuleFor(p => p.CustomerPhoneNumber).Cascade(CascadeMode.StopOnFirstFailure)
                                              .Must(MigratedFromWorkflow.ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                                              .Must(MigratedFromWorkflow.ValidatorHelpers.IsValidPhoneNumber).WithMessage("ERR_MSG_PHONE_NUM");



            });
        }

        private bool IsLoginUser(EntityBase entity, string value)
        {
            return siteToken.UserId != null;
        }

        /// <summary>
        /// Runs every rule registered in the constructor against the entity. An empty Errors list
        /// in the returned result means the entity passed.
        /// </summary>
        public override ValidationResult IsSatisfiedby(CampaignSegmentation entity)
        {
            return this.Validate(entity);
        }
    }
}
