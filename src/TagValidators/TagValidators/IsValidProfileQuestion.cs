/*
 * Validates a ProfileQuestion with two independent rules on QuestionTitle. The caller must have a
 * user id in the security context, and the title must be present and non-empty. IsSatisfiedby runs
 * both rules through Validate and returns every failure in one result.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Ecap.Entities.PrimaryEntities.SmartCity;
using Dalsalix.Ecap.GraphQL.Entity;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;


namespace TagValidators
{
    public class IsValidProfileQuestion : ITagSpecificValidator<ProfileQuestion>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISecurityContextProvider _siteToken;

        public IsValidProfileQuestion(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            _validationRepository = validationRepository;
            _siteToken = siteToken;

            // IsLoginUser ignores the object and the QuestionTitle value it receives, so this
            // error is reported against QuestionTitle even though it concerns the caller.
            RuleFor(model => model.QuestionTitle)
               .Cascade(CascadeMode.StopOnFirstFailure)
               .Must(IsLoginUser)
               .WithMessage("You are not LoggedIn user (IsValidProfileQuestion)");

            RuleFor(model => model.QuestionTitle)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .NotNull().NotEmpty()
               .WithMessage("QuestionTitle require (IsValidProfileQuestion)");
        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return _siteToken.GetSecurityContext().UserId is not null;
        }

        public override ValidationResult IsSatisfiedby(ProfileQuestion entity)
        {
            return Validate(entity);
        }
    }
}
