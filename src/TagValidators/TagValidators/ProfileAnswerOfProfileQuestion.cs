/*
 * Validates a Connection by checking that the caller is signed in and that both ends exist in
 * storage. ParentEntityID must load as a ProfileQuestion, and ChildEntityID must load as a
 * ProfileQuestionsAnswer. Each lookup goes through validationRepository.GetFullItemById with a
 * type name and a Type. The three rules run independently, so one Validate call can report any
 * combination of their failures.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Ecap.Entities.PrimaryEntities.SmartCity;
using Dalsalix.Ecap.GraphQL.Entity;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;

namespace TagValidators
{
    public class ProfileAnswerOfProfileQuestion : ITagSpecificValidator<Connection>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;

        public ProfileAnswerOfProfileQuestion(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;

            RuleFor(model => model.ChildEntityID)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsLoginUser).WithMessage("You are not LoggedIn user");

            RuleFor(model => (model as Connection))
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ParentExist).WithMessage("There is no ProfileQuestionsAnswer for this parent id(ProfileAnswer-Of-ProfileQuestion)");

            RuleFor(model => (model as Connection))
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ChildExist).WithMessage("There is no ProfileQuestion for this child id(ProfileAnswer-Of-ProfileQuestion)");
        }

        private bool ChildExist(EntityBase arg1)
        {
            var cnn = arg1 as Connection;

            // The null-forgiving cnn! assumes the validated object is a Connection. A lookup that
            // returns nothing, or returns an object that is not a ProfileQuestionsAnswer, becomes
            // null through as and fails the rule.
            var parent = validationRepository.GetFullItemById(cnn!.ChildEntityID, "ProfileQuestionsAnswer",
                typeof(ProfileQuestionsAnswer)) as ProfileQuestionsAnswer;
            return parent is not null;
        }

        private bool ParentExist(EntityBase arg1)
        {
            var cnn = arg1 as Connection;

            // This works the same way for the parent id, which must resolve to a ProfileQuestion.
            var parent = validationRepository.GetFullItemById(cnn!.ParentEntityID, "ProfileQuestion",
                typeof(ProfileQuestion)) as ProfileQuestion;
            return parent is not null;
        }

        private bool NotSameId(EntityBase arg1)
        {
            var cnn = arg1 as Connection;
            return cnn!.ParentEntityID != cnn.ChildEntityID;
        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            // Any non-null UserId counts as signed in. The object and ChildEntityID passed by Must
            // are ignored.
            return siteToken.GetSecurityContext().UserId is not null;
        }

        public override ValidationResult IsSatisfiedby(Connection entity)
        {
            return Validate(entity);
        }
    }
}
