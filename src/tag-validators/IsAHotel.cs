/*
 * Checks a Hotel before it is tagged. The caller must be logged in and hold the admin role, and
 * several basic, location, price and contact fields must pass size checks. All rules are
 * registered once in the constructor with FluentValidation's RuleFor. The login and role checks
 * read the security context each time the hotel is validated, not when the validator is built.
 * IsSatisfiedby runs every rule and returns a single ValidationResult.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Ecap.Entities.PrimaryEntities.IDM;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;
using System.Linq;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators
{
    public class IsAHotel : ITagSpecificValidator<Hotel>
    {
        private readonly ISecurityContextProvider siteToken;
        private readonly IValidationRepository validationRepository;


        /// <summary>
        /// Role name that isAdminUser looks for in the caller's roles; it is assigned in the
        /// constructor before any rule can run.
        /// </summary>
        private readonly string ADMIN;
        public IsAHotel(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            ADMIN = "admin";
            this.siteToken = siteToken;
            this.validationRepository = validationRepository;

            string ERR_MSG_5 = "You need to login first.";
            // Cascade settings only stop later checks inside the same RuleFor, so a logged-out
            // caller can get this message and the admin message together.
            RuleFor(p => (Hotel)p).Cascade(CascadeMode.StopOnFirstFailure).Must(isLoggedInUser).WithMessage(ERR_MSG_5);

            string ERR_MSG_6 = "You are not a authenticate user.";
            RuleFor(p => (Hotel)p).Cascade(CascadeMode.StopOnFirstFailure).Must(isAdminUser).WithMessage(ERR_MSG_6);

            string ERR_MSG_10 = "Number of character limit exceeded.";
            // Every field rule below reports the same character-limit message, even the null check
            // on Location and the price digit checks.
            RuleFor(p => p.BasicInformation.Name).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.isValidTextLength40).WithMessage(ERR_MSG_10);
            RuleFor(p => p.BasicInformation.Description).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.isValidMaxTextLength1000).WithMessage(ERR_MSG_10);
            RuleFor(p => p.BasicInformation.Type).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.isValidTextLength40).WithMessage(ERR_MSG_10);
            RuleFor(p => p.Location).Cascade(CascadeMode.StopOnFirstFailure).NotNull().WithMessage(ERR_MSG_10);
            // The When guard keeps Address from being read when Location is null; that case is
            // already reported by the NotNull rule above.
            RuleFor(p => p.Location.Address).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.isValidTextLength200).WithMessage(ERR_MSG_10).When(p => p.Location != null);
            RuleFor(p => p.Information.MinimumPrice).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.isValidNumberOfDigit).WithMessage(ERR_MSG_10);
            RuleFor(p => p.Information.MaximumPrice).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.isValidNumberOfDigit).WithMessage(ERR_MSG_10);
            RuleFor(p => p.ContactInformation.Email).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.isValidTextLength50).WithMessage(ERR_MSG_10);
            RuleFor(p => p.ContactInformation.Website).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.isValidTextLength200).WithMessage(ERR_MSG_10);
        }

        private bool isAdminUser(Hotel arg)
        {
            // Passes only if the role list contains an entry equal to ADMIN.
            if (siteToken.GetSecurityContext().Roles.Contains(ADMIN)) return true;
            return false;
        }

        private bool isLoggedInUser(Hotel arg)
        {
            // Only a null UserId counts as logged out, so an empty or blank id passes this check.
            return siteToken.GetSecurityContext().UserId != null;
        }

        /// <summary>
        /// Runs every rule from the constructor and returns the failures together.
        /// </summary>
        public override ValidationResult IsSatisfiedby(Hotel entity)
        {
            return base.Validate(entity);
        }
    }
}
