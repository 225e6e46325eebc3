/*
 * Validates a ProfileQuestionsAnswer with two independent rules on AuditId. The caller must have a
 * user id in the security context, and AuditId must be present and non-empty. IsSatisfiedby
 * returns the combined result of both rules.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Ecap.Entities.PrimaryEntities.SmartCity;
using Dalsalix.Ecap.GraphQL.Entity;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;


namespace TagValidators
{
    public class IsValidProfileQuestionsAnswer : ITagSpecificValidator<ProfileQuestionsAnswer>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISecurityContextProvider _siteToken;

        public IsValidProfileQuestionsAnswer(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            _validationRepository = validationRepository;
            _siteToken = siteToken;

            RuleFor(model => model.AuditId)
               .Cascade(CascadeMode.StopOnFirstFailure)
               .Must(IsLoginUser)
               .WithMessage("You are not LoggedIn user (ProfileQuestionsAnswer)");

            // A null AuditId stops at NotNull. Empty or whitespace-only values fail NotEmpty,
            // which carries the custom message.
            RuleFor(model => model.AuditId)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .NotNull().NotEmpty()
               .WithMessage("QuestionTitle require (ProfileQuestionsAnswer)");
        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return _siteToken.GetSecurityContext().UserId is not null;
        }

        public override ValidationResult IsSatisfiedby(ProfileQuestionsAnswer entity)
        {
            return Validate(entity);
        }
    }
}
