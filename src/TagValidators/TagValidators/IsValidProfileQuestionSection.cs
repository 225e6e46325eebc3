/*
 * Validates a ProfileQuestionSection with two independent rules on SetName. The caller must have a
 * user id in the security context, and the set name must be present and non-empty. Both rules run
 * on each IsSatisfiedby call, so one result can hold both failures.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Ecap.Entities.PrimaryEntities.SmartCity;
using Dalsalix.Ecap.GraphQL.Entity;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;

namespace TagValidators
{
    public class IsValidProfileQuestionSection : ITagSpecificValidator<ProfileQuestionSection>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISecurityContextProvider _siteToken;

        public IsValidProfileQuestionSection(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            _validationRepository = validationRepository;
            _siteToken = siteToken;

            RuleFor(model => model.SetName)
               .Cascade(CascadeMode.StopOnFirstFailure)
               .Must(IsLoginUser)
               .WithMessage("You are not LoggedIn user (IsValidProfileQuestionSection)");

            // With StopOnFirstFailure, a null SetName stops at NotNull. The WithMessage text
            // attaches to the NotEmpty check after it, which fails empty or whitespace-only names.
            RuleFor(model => model.SetName)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .NotNull().NotEmpty()
               .WithMessage("SetName require (IsValidProfileQuestionSection)");
        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return _siteToken.GetSecurityContext().UserId is not null;
        }

        public override ValidationResult IsSatisfiedby(ProfileQuestionSection entity)
        {
            return Validate(entity);
        }
    }
}
