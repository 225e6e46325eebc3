/*
 * Validates a ProfileQuestionSet with two independent rules on SetName. The caller must have a
 * user id in the security context, and the set name must be present and non-empty. IsSatisfiedby
 * runs both rules through Validate and returns all failures together.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Ecap.Entities.PrimaryEntities.SmartCity;
using Dalsalix.Ecap.GraphQL.Entity;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;


namespace TagValidators
{
    public class IsValidProfileQuestionSet : ITagSpecificValidator<ProfileQuestionSet>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISecurityContextProvider _siteToken;

        public IsValidProfileQuestionSet(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            _validationRepository = validationRepository;
            _siteToken = siteToken;

            RuleFor(model => model.SetName)
               .Cascade(CascadeMode.StopOnFirstFailure)
               .Must(IsLoginUser)
               .WithMessage("You are not LoggedIn user (IsValidProfileQuestionSet)");

            RuleFor(model => model.SetName)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .NotNull().NotEmpty()
               .WithMessage("SetName require (IsValidProfileQuestionSet)");
        }

        /// <summary>
        /// Any non-null UserId passes, including an empty string. Both arguments from the Must
        /// overload are unused.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return _siteToken.GetSecurityContext().UserId is not null;
        }

        public override ValidationResult IsSatisfiedby(ProfileQuestionSet entity)
        {
            return Validate(entity);
        }
    }
}
