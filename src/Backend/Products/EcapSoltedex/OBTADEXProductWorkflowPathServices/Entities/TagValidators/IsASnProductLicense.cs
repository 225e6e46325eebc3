/*
 * Validates a SnProductLicense before it is accepted: the caller must be logged in, and
 * LicenseName and LicenseKey must pass the shared required and string checks. The rules are
 * declared once in the constructor, and IsSatisfiedby runs them all through Validate and returns
 * the collected errors.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Ecap.Entities.PrimaryEntities.OBTADEX;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;


namespace TagValidators
{
    // IsASnProductLicense
    public class IsASnProductLicense : ITagSpecificValidator<SnProductLicense>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;

        public IsASnProductLicense(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
             this.validationRepository = validationRepository;
             this.siteToken = siteToken;

            // Rules apply only when the runtime type is exactly SnProductLicense, so an instance
            // of a derived type skips every rule and validates with no errors.
            When(model => model.GetType() == typeof(SnProductLicense), () =>
            {
                RuleFor(model => model.ItemId).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("YOU_ARE_NOT_LOGGED_IN");
                // With StopOnFirstFailure, a name that fails IsValid reports only
                // ERR_MSG_REQUIRED, and ERR_MSG_STRING is checked only after IsValid passes.
                RuleFor(p => p.LicenseName).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING");
                RuleFor(p => p.LicenseKey).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING");
            });
        }

        private bool IsLoginUser(Dalsalix.Ecap.GraphQL.Entity.EntityBase arg1, string arg2)
        {
             return this.siteToken.GetSecurityContext().UserId != null;

        }

        public override ValidationResult IsSatisfiedby(SnProductLicense entity)
        {
            return Validate(entity);
        }

    }
}
