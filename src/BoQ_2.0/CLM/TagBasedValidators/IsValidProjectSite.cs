/*
 * Validates a ProjectSite. It checks that a user is logged in, that site name, street, city, zip
 * and address are present, and that the site name is at most 50 characters and the address at most
 * 256. IsSatisfiedby evaluates every rule and returns all failures in one result.
 */
using FluentValidation;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.SmartCity;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.TagValidator;

namespace TagValidators.TagBasedValidators.SmartCity.CLM
{
    public class IsValidProjectSite : ITagSpecificValidator<ProjectSite>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISimpleLogger _ecapLogger;
        private readonly SecurityContext _siteToken;

        public IsValidProjectSite(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            _validationRepository = validationRepository;
            _ecapLogger = ecapLogger;
            _siteToken = siteToken;

            // This check is attached to SiteName only so the failure has a property to report
            // against. It reads UserId from the security context and ignores both arguments.
            RuleFor(model => model.SiteName).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user (IsValidProjectSite)");
            RuleFor(model => model.SiteName).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty().WithMessage("Site name require (IsValidProjectSite)");
            // A null name passes here, so it gets only the required-rule error. A 51-character
            // name passes the presence rule above but fails this one.
            RuleFor(model => model.SiteName).Must(siteName => siteName == null || siteName.Length <= 50).WithMessage("Site name length should not be greater than 50");
            RuleFor(model => model.StreetName).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty().WithMessage("StreetName require (IsValidProjectSite)");
            RuleFor(model => model.City).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty().WithMessage("City require (IsValidProjectSite)");
            RuleFor(model => model.Zip).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty().WithMessage("Zip require (IsValidProjectSite)");
            RuleFor(model => model.SiteAddress).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty().WithMessage("site address require (IsValidProjectSite)");
            // An address of 256 characters passes and one of 257 fails. A null address is left to
            // the required rule above.
            RuleFor(model => model.SiteAddress).Must(address => address == null || address.Length <= 256).WithMessage("Address length should not be greater than 256");
        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return _siteToken.UserId != null;
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(ProjectSite entity)
        {
            return Validate(entity);
        }
    }
}
