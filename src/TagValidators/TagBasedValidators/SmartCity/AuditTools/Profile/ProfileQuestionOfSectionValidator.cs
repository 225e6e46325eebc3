/*
 * Checks a Connection that places a ProfileQuestion, as child, under a ProfileQuestionSection, as
 * parent. It accepts any EntityBase and wraps its rules in a When guard, so only a Connection is
 * checked. Inside the guard three rules run in order: the user must be logged in, ParentEntityID
 * must resolve to a ProfileQuestionSection, and ChildEntityID to a ProfileQuestion. IsSatisfiedby
 * runs the rules and returns the FluentValidation result.
 */
using FluentValidation;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.Framework.Contracts;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.TagValidator;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.SmartCity;


namespace TagValidators.TagBasedValidators.SmartCity.AuditTools.Profile
{
    public class ProfileQuestionOfSection : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;
        public ProfileQuestionOfSection(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
            // GetType() equality is exact, so a subclass of Connection or any other EntityBase
            // skips every rule and gets a result with no errors; the guard also keeps the
            // (Connection) casts below from throwing on other types.
            this.When(model => model.GetType()== typeof(Connection) , () =>
            {
                this.RuleFor(model => ((Connection)model).ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
                RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ParentExist).WithMessage("There is no client site for this parent id (ProfileQuestion-Of-Section)");
                RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ChildExist).WithMessage("There is no contact person for this child id (ProfileQuestion-Of-Section)");
            });
        }
        /// <summary>
        /// A null from the "ProfileQuestion" lookup fails the rule; ParentExist does the same with
        /// the parent id and "ProfileQuestionSection".
        /// </summary>
        private bool ChildExist(EntityBase arg1)
        {
            var connection = (Connection)arg1;
            var friend = (ProfileQuestion)this.validationRepository.GetFullItemById((connection.ChildEntityID), "ProfileQuestion", typeof(ProfileQuestion));

            if (friend == null)
                return false;
            return true;
        }

        private bool ParentExist(EntityBase arg1)
        {
            var connection = (Connection)arg1;
            var friend = (ProfileQuestionSection)this.validationRepository.GetFullItemById(connection.ParentEntityID, "ProfileQuestionSection", typeof(ProfileQuestionSection));

            if (friend == null)
                return false;
            return true;
        }
        private bool NotSameId(EntityBase arg1)
        {
            var connection = (Connection)arg1;
            return (connection.ParentEntityID != connection.ChildEntityID);

        }
        /// <summary>
        /// Only a null UserId fails; both parameters are ignored.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            if (this.siteToken.UserId == null)
                return false;
            return true;
        }
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return this.Validate(entity);

        }
    }
}
