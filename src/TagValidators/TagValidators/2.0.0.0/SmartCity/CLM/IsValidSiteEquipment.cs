/*
 * Checks a SiteEquipment before it is accepted. The constructor registers a login rule, which
 * passes only when the security context carries a UserId, plus rules that need SiteId and SiteName
 * to be non-null and non-empty. Each rule is its own chain, so IsSatisfiedby can return failures
 * from all three at once.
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
    /// Create a new <see cref="IsValidSiteEquipment"/> to check validation 
    /// </summary>
    public class IsValidSiteEquipment : ITagSpecificValidator<SiteEquipment>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISimpleLogger _ecapLogger;
        /// <summary>
        /// Read by IsLoginUser whenever the login rule runs; the other two fields are only stored
        /// here.
        /// </summary>
        private readonly SecurityContext _siteToken;

        public IsValidSiteEquipment(
            IValidationRepository validationRepository,
            ISimpleLogger ecapLogger,
            SecurityContext siteToken
            )
        {
            _validationRepository =
                    validationRepository;
            _ecapLogger = ecapLogger;
            _siteToken = siteToken;
            // The rule is attached to NameDe, but the predicate ignores it. NameDe itself is never
            // checked for content, so a null NameDe passes as long as a user is signed in.
            RuleFor(model => model.NameDe).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser)
                   .WithMessage("You are not LoggedIn user (IsValidSiteEquipment)");
            // StopOnFirstFailure applies per chain: a null SiteId skips NotEmpty, while the
            // SiteName rule below still runs.
            RuleFor(model => model.SiteId).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty()
                    .WithMessage("SiteId required (IsValidSiteEquipment)");
            RuleFor(model => model.SiteName).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty()
                    .WithMessage("SiteName required (IsValidSiteEquipment)");
        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return _siteToken.UserId != null;
        }

        /// <summary>
        /// Delegates to the base Validate, which evaluates all three rules and gathers their
        /// failures into one ValidationResult.
        /// </summary>
        public override ValidationResult IsSatisfiedby(SiteEquipment entity)
        {
            return base.Validate(entity);
        }
    }
}
