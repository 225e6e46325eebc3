/*
 * Checks that a job portal address has its City, Country, State, PostCode and FormattedAddress
 * filled in, reporting each missing field under its own error code.
 */
using FluentValidation;
using FluentValidation.Results;

using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Entities.JobPortal;
using Dalsalix.Ecap.Infrastructure;

namespace TagValidators
{
    public class IsValidJobPortalAddressTagValidator : ITagSpecificValidator<JobPortalAddress>
    {
        private readonly IValidationRepository validationRepository;

        private readonly ISecurityContextProvider siteToken;

        public IsValidJobPortalAddressTagValidator(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;

            // The rules are registered in the constructor, so every instance carries all five
            // checks. NotEmpty fails on null or empty values, and WithMessage sets the code that
            // is reported.
            RuleFor(model => model.City).NotEmpty().WithMessage("CITY_REQUIRED");
            RuleFor(model => model.Country).NotEmpty().WithMessage("COUNTRY_REQUIRED");
            RuleFor(model => model.State).NotEmpty().WithMessage("STATE_REQUIRED");
            RuleFor(model => model.PostCode).NotEmpty().WithMessage("POST_CODE_REQUIRED");
            RuleFor(model => model.FormattedAddress).NotEmpty().WithMessage("FORMATTED_ADDRESS_REQUIRED");
        }

        public override ValidationResult IsSatisfiedby(JobPortalAddress entity)
        {
            // Validate runs every registered rule and collects all failures, so a wholly blank
            // address returns five errors.
            return Validate(entity);
        }
    }
}
