/*
 * Validates a PRIVALIOAnnouncement with four independent rules: a logged-in user, a title passing
 * two shared helper checks, a start date passing a shared helper check, and a category from a
 * fixed two-value list. Only the security context is read while validating.
 */
using FluentValidation;
using Dalsalix.Ecap.Entities.PrimaryEntities.PRIVALIO;
using Dalsalix.Ecap.GraphQL.Entity;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators.TagBasedValidators.PRIVALIO
{
    public class IsWELVENIAAnnouncementTagValidation : ITagSpecificValidator<PRIVALIOAnnouncement>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISecurityContextProvider _siteToken;

        public IsWELVENIAAnnouncementTagValidation(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            _validationRepository = validationRepository;
            _siteToken = siteToken;

            RuleFor(model => model.ItemId).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser)
            .WithMessage("You are not LoggedIn user.");

            // Under StopOnFirstFailure the length check runs only after IsString passes, so a
            // failing title reports a single message.
            RuleFor(model => model.Title).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsString)
                .WithMessage("Title is a required field (IsWELVENIAAnnouncement)").Must(ValidatorHelpers.IsLengthMaxFifty)
                .WithMessage("Maximum length of Title is 50 (IsWELVENIAAnnouncement)");

            RuleFor(model => model.StartDateTime).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidDateTime)
                .WithMessage("Invalid StartDateTime (IsWELVENIAAnnouncement)");

            RuleFor(model => model).Cascade(CascadeMode.StopOnFirstFailure).Must(IsValidCategory)
                .WithMessage("Not a valid category (IsWELVENIAAnnouncement)");
        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            // Both arguments are ignored. The check passes whenever the security context carries a
            // non-null UserId.
            return _siteToken.GetSecurityContext().UserId != null;
        }

        public bool IsValidCategory(PRIVALIOAnnouncement Announcement)
        {
            string[] arrCategory = { "MAINTENANCE", "TICKER" };

            // Exact, case-sensitive match: "TICKER" passes, while "Ticker" or null fails.
            if(System.Array.IndexOf(arrCategory, Announcement.Category) < 0)
            {
                return false;
            }

            return true;
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(PRIVALIOAnnouncement entity)
        {
            return Validate(entity);
        }
    }
}
