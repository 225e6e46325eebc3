/*
 * Validates a business opportunity entity with FluentValidation by building one rule chain per
 * property in the constructor and returning the combined result from IsSatisfiedby. Each chain
 * stops at its first failing check, so a property reports at most one error key, such as
 * ERR_MSG_REQUIRED or ERR_MSG_STRING. Optional properties end with a When guard that skips the
 * whole chain for null or empty values. The injected security context is read only by the login
 * check, which fetches it each time it is called.
 */
using FluentValidation;
using FluentValidation.Internal;
using Dalsalix.Ecap.Entities.PrimaryEntities.OBTADEX;
using Dalsalix.Ecap.GraphQL.Entity;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators
{
    public class IsABusinessOppurtunity : ITagSpecificValidator<SnBusinessOppurtunity>
    {
        private readonly IValidationRepository validationRepository;
        /// <summary>
        /// Supplies the security context that IsLoginUser reads on every call, so the user id is
        /// never cached at construction.
        /// </summary>
        private readonly ISecurityContextProvider siteToken;

        /// <summary>
        /// Rules are registered once per instance, here in the constructor, after both dependencies
        /// are stored.
        /// </summary>
        public IsABusinessOppurtunity(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;

            // The outer condition compares the exact runtime type, so an instance of a subclass
            // skips every rule below and validates with no errors.
            When(
                model => model.GetType() == typeof(SnBusinessOppurtunity),
                () =>
                {
                    // StopOnFirstFailure means the length check runs only after the required check
                    // passes, so a null name reports ERR_MSG_REQUIRED alone, not both keys.
                    RuleFor(p => p.BusinessOpportunityName)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(ValidatorHelpers.IsValid)
                        .WithMessage("ERR_MSG_REQUIRED")
                        .Must(ValidatorHelpers.IsLengthMaxHundred)
                        .WithMessage("ERR_MSG_MAX_LENGTH_ONE_HUNDRED");

                    // A missing id reports ERR_MSG_REQUIRED and stops there; a present id that
                    // fails the GUID helper reports ERR_MSG_INVALID_ID.
                    RuleFor(p => p.SelectedCustomerId)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(ValidatorHelpers.IsValid)
                        .WithMessage("ERR_MSG_REQUIRED")
                         .Must(ValidatorHelpers.IsValidGuid)
                         .WithMessage("ERR_MSG_INVALID_ID");

                    RuleFor(p => p.SelectedCustomerName)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(ValidatorHelpers.IsValid)
                        .WithMessage("ERR_MSG_REQUIRED");

                    // The trailing When covers both checks in the chain, so a null or empty image
                    // is accepted. A non-empty value must pass the string check and then the site
                    // URL check.
                    RuleFor(p => p.SelectedCustomerProfileImage)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(ValidatorHelpers.IsString)
                        .WithMessage("ERR_MSG_STRING")
                        .Must(ValidatorHelpers.IsValidSiteUrl)
                        .WithMessage("ERR_MSG_SITE_URL")
                        .When(p => !string.IsNullOrEmpty(p.SelectedCustomerProfileImage));

                    RuleFor(p => p.CatagoryName)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(ValidatorHelpers.IsValid)
                        .WithMessage("ERR_MSG_REQUIRED");

                    // Because When skips empty values, the required check here only judges a value
                    // that is present, so an absent sub category passes.
                    RuleFor(p => p.SubCatagoryName)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(ValidatorHelpers.IsValid)
                        .WithMessage("ERR_MSG_REQUIRED")
                        .When(p => !string.IsNullOrEmpty(p.SubCatagoryName));

                    // Partner and product names follow the same pattern as the sub category: they
                    // are checked only when non-empty.
                    RuleFor(p => p.PartnerName)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(ValidatorHelpers.IsValid)
                        .WithMessage("ERR_MSG_REQUIRED")
                        .When(p => !string.IsNullOrEmpty(p.PartnerName));

                    RuleFor(p => p.ProductName)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(ValidatorHelpers.IsValid)
                        .WithMessage("ERR_MSG_REQUIRED")
                        .When(p => !string.IsNullOrEmpty(p.ProductName));

                    // Unit is checked only when non-null. A present value that fails the
                    // positive-int helper reports ERR_MSG_NEGETIVE_INT.
                    RuleFor(p => p.Unit)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(ValidatorHelpers.IsValidPositiveInt)
                        .WithMessage("ERR_MSG_NEGETIVE_INT")
                        .When(p => p.Unit != null);

                    // Currency and Frequency have no guard, so the string check runs on every
                    // validation, null values included.
                    RuleFor(p => p.Currency)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(ValidatorHelpers.IsString)
                        .WithMessage("ERR_MSG_STRING");

                    RuleFor(p => p.Frequency)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(ValidatorHelpers.IsString)
                        .WithMessage("ERR_MSG_STRING");

                    // The date helper runs only after the required check passes, so a missing date
                    // never reports ERR_MSG_INVALID_DATE.
                    RuleFor(p => p.ExpiringDate)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(ValidatorHelpers.IsValid)
                        .WithMessage("ERR_MSG_REQUIRED")
                        .Must(ValidatorHelpers.IsValidDateTime)
                        .WithMessage("ERR_MSG_INVALID_DATE");

                    RuleFor(p => p.SalesStage)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(ValidatorHelpers.IsValid)
                        .WithMessage("ERR_MSG_REQUIRED")
                        .Must(ValidatorHelpers.IsString)
                        .WithMessage("ERR_MSG_STRING");

                    RuleFor(p => p.AsignedAdvisorId)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(ValidatorHelpers.IsValid)
                        .WithMessage("ERR_MSG_REQUIRED")
                         .Must(ValidatorHelpers.IsValidGuid)
                         .WithMessage("ERR_MSG_INVALID_ID");

                    RuleFor(p => p.AsignedAdvisorName)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(ValidatorHelpers.IsValid)
                        .WithMessage("ERR_MSG_REQUIRED");

                    // For each of the three collection fields, the element check runs only after
                    // the array check passes. A null collection skips both checks.
                    RuleFor(p => p.TeamOfAdvisors)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(ValidatorHelpers.IsValidArray)
                        .WithMessage("ERR_MSG_ARRAY")
                        .Must(ValidatorHelpers.IsValidStringArray)
                        .WithMessage("ERR_MSG_STRING_ARRAY")
                        .When(p => p.TeamOfAdvisors != null);

                    // For example, a non-empty description that passes the string check is then
                    // held to the three-hundred limit. If the string check fails, only
                    // ERR_MSG_STRING is reported.
                    RuleFor(p => p.Description)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(ValidatorHelpers.IsString)
                        .WithMessage("ERR_MSG_STRING")
                        .Must(ValidatorHelpers.IsLengthMaxThreeHundred)
                        .WithMessage("ERR_MSG_MAX_LENGTH_THREE_HUNDRED")
                        .When(p => !string.IsNullOrEmpty(p.Description));

                    RuleFor(p => p.OpportunityTag)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(ValidatorHelpers.IsValidArray)
                        .WithMessage("ERR_MSG_ARRAY")
                        .Must(ValidatorHelpers.IsValidStringArray)
                        .WithMessage("ERR_MSG_STRING_ARRAY")
                        .When(p => p.OpportunityTag != null);

                    RuleFor(p => p.FileIds)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(ValidatorHelpers.IsValidArray)
                        .WithMessage("ERR_MSG_ARRAY")
                        .Must(ValidatorHelpers.IsValidStringArray)
                        .WithMessage("ERR_MSG_STRING_ARRAY")
                        .When(p => p.FileIds != null);

                    // With no guard, the double check always runs. The positivity check follows
                    // only if the value passed as a double.
                    RuleFor(p => p.BruttoBody)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(ValidatorHelpers.IsValidDouble)
                        .WithMessage("ERR_MSG_DOUBLE")
                        .Must(ValidatorHelpers.IsPositiveValue)
                        .WithMessage("ERR_MSG_POSITIVE_NUMBER");

                }

                );
        }

        /// <summary>
        /// Returns true when the current security context carries a non-null UserId. The entity and
        /// string parameters match the shape of a Must predicate and are not read.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.GetSecurityContext().UserId != null;
        }

        /// <summary>
        /// Entry point for callers. It delegates to Validate, so the type condition and all chains
        /// run and their failures come back in one ValidationResult.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(SnBusinessOppurtunity entity)
        { return Validate(entity); }
    }
}
