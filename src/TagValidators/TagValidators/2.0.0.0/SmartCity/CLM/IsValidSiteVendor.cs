/*
 * Checks a SiteVendor before it is accepted. The constructor registers two rules on
 * OrganizationName: a login rule that passes only when the security context holds a UserId, and a
 * rule that needs the name to be non-null and non-empty. IsSatisfiedby runs both rules and returns
 * every failure together.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.SmartCity;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.TagValidator;

namespace TagValidators.TagBasedValidators.SmartCity.CLM
{
    /// <summary>
    /// Create a new <see cref="IsValidSiteVendor"/> to check validation 
    /// </summary>
    public class IsValidSiteVendor : ITagSpecificValidator<SiteVendor>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISimpleLogger _ecapLogger;
        private readonly SecurityContext _siteToken;

        public IsValidSiteVendor(
            IValidationRepository validationRepository,
            ISimpleLogger ecapLogger,
            SecurityContext siteToken
            )
        {
            _validationRepository =
                    validationRepository;
            _ecapLogger = ecapLogger;
            _siteToken = siteToken;
            // This uses the two-argument Must overload, which receives the entity and the property
            // value. IsLoginUser ignores both.
            RuleFor(model => model.OrganizationName).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser)
                   .WithMessage("You are not LoggedIn user (IsValidSiteVendor)");
            // StopOnFirstFailure means a null name reports only the NotNull failure, and NotEmpty
            // is not run.
            RuleFor(model => model.OrganizationName).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty()
                    .WithMessage("SiteVendor name require (IsValidSiteVendor)");
        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return _siteToken.UserId != null;
        }

        /// <summary>
        /// Returns the base Validate result for the rules built in the constructor.
        /// </summary>
        public override ValidationResult IsSatisfiedby(SiteVendor entity)
        {
            return base.Validate(entity);
        }
    }
}
