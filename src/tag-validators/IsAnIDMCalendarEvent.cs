/*
 * Checks a calendar event before it is tagged. The caller must be logged in, the title must pass a
 * validity check and a length check, and the start and end times must pass a validity check. Field
 * rules report key-like message strings instead of readable text.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Ecap.Entities.PrimaryEntities.IDM;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators
{
    public class IsAnIDMCalendarEvent : ITagSpecificValidator<IDMCalendarEvent>
    {
        private readonly ISecurityContextProvider siteToken;
        private readonly IValidationRepository validationRepository;

        public IsAnIDMCalendarEvent(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.siteToken = siteToken;
            this.validationRepository = validationRepository;

            string ERR_MSG_5 = "You need to login first.";
            RuleFor(x => (IDMCalendarEvent)x).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoggedInUser).WithMessage(ERR_MSG_5);

            #region Start End
            // StopOnFirstFailure means the length check is skipped once the validity check fails,
            // so a title gives at most one error.
            RuleFor(x => x.Title).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                .Must(ValidatorHelpers.IsTextLength200).WithMessage("ERR_MSG_CHAR_EXCEED");
            RuleFor(x => x.StartTime).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED");
            RuleFor(x => x.EndTime).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED");
            #endregion
        }

        private bool IsLoggedInUser(IDMCalendarEvent arg)
        {
            // Only a null UserId fails here, so an empty id still counts as logged in.
            return siteToken.GetSecurityContext().UserId != null;
        }

        /// <summary>
        /// Runs all constructor rules and returns them as one result.
        /// </summary>
        public override ValidationResult IsSatisfiedby(IDMCalendarEvent entity)
        {
            return base.Validate(entity);
        }
    }
}
