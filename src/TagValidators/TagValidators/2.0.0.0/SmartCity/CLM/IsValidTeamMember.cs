/*
 * Checks a TeamMember before it is accepted. The constructor registers two rules on Name: one
 * passes only when the security context holds a UserId, and the other needs Name to be non-null
 * and non-empty. IsSatisfiedby evaluates both rules and returns the collected failures.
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
    /// Create a new <see cref="IsValidTeamMember"/> to check validation 
    /// </summary>
    public class IsValidTeamMember : ITagSpecificValidator<TeamMember>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISimpleLogger _ecapLogger;
        private readonly SecurityContext _siteToken;

        public IsValidTeamMember(
            IValidationRepository validationRepository,
            ISimpleLogger ecapLogger,
            SecurityContext siteToken
            )
        {
            _validationRepository =
                    validationRepository;
            _ecapLogger = ecapLogger;
            _siteToken = siteToken;
            // Name is only the anchor for this rule; the outcome depends solely on the security
            // context.
            RuleFor(model => model.Name).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser)
                   .WithMessage("You are not LoggedIn user (IsValidTeamMember)");
            // This is a separate chain, so it still runs after a login failure. Within it, a null
            // Name stops at NotNull.
            RuleFor(model => model.Name).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty()
                    .WithMessage("Name required (IsValidTeamMember)");
        }

        /// <summary>
        /// Both parameters are unused; only UserId being non-null matters.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return _siteToken.UserId != null;
        }

        public override ValidationResult IsSatisfiedby(TeamMember entity)
        {
            return base.Validate(entity);
        }
    }
}
