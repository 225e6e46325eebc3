/*
 * Checks a Connection that links a ProfileQuestion parent to a ProfileQuestionsAnswer child. The
 * constructor registers three rules: a user id must be present, the parent id must resolve to a
 * stored ProfileQuestion, and the child id must resolve to a stored ProfileQuestionsAnswer. Each
 * lookup goes through the validation repository, and IsSatisfiedby returns the combined result of
 * Validate.
 */
using Selise.Ecap.SimpleLogger.Contracts;
using FluentValidation;
using Selise.Ecap.Framework.Services.SchemaManager.Services.TagValidator;

using Selise.Ecap.TagValidator;
using Selise.Ecap.Infrastructure;
using Selise.Ecap.Entity;
using Selise.Ecap.Infrastructure.Repository;
using Selise.Ecap.Infrastructure.Repository.Contracts;
using Selise.Ecap.TagValidator.Exceptions;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.SmartCity;
namespace TagValidators.TagBasedValidators.SmartCity.AuditTools.Profile
{
    public class ProfileAnswerOfProfileQuestion : ITagSpecificValidator<Connection>
    {
        /// <summary>
        /// Source of the existence lookups made by ParentExist and ChildExist.
        /// </summary>
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public ProfileAnswerOfProfileQuestion(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            RuleFor(model => model.ChildEntityID).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
            // The whole Connection is the rule target because the check needs ParentEntityID
            // rather than one property value.
            RuleFor(model => (Connection)model).Must(ParentExist).WithMessage("There is no ProfileQuestionsAnswer for this parent id(ProfileAnswer-Of-ProfileQuestion)");
            RuleFor(model => (Connection)model).Must(ChildExist).WithMessage("There is no ProfileQuestion for this child id(ProfileAnswer-Of-ProfileQuestion)");
        }

        /// <summary>
        /// Loads the child by ChildEntityID under the entity name "ProfileQuestionsAnswer"; a null
        /// result from the repository counts as not found and fails the rule.
        /// </summary>
        bool ChildExist(EntityBase arg1)
        {
            Connection entityItem = arg1 as Connection;
            ProfileQuestionsAnswer childEntityItem = (ProfileQuestionsAnswer) validationRepository.GetFullItemById(entityItem.ChildEntityID, "ProfileQuestionsAnswer", typeof(ProfileQuestionsAnswer));
            return childEntityItem != null;
        }

        /// <summary>
        /// Same pattern for the parent: ParentEntityID is looked up as a ProfileQuestion.
        /// </summary>
        bool ParentExist(EntityBase arg1)
        {
            Connection entityItem = arg1 as Connection;
            ProfileQuestion childEntityItem = (ProfileQuestion) validationRepository.GetFullItemById(entityItem.ParentEntityID, "ProfileQuestion", typeof(ProfileQuestion));
            return childEntityItem != null;
        }

        /// <summary>
        /// True when the parent and child ids differ, meaning the connection does not point at
        /// itself.
        /// </summary>
        bool NotSameId(EntityBase arg1)
        {
            Connection entityItem = arg1 as Connection;
            return entityItem.ParentEntityID != entityItem.ChildEntityID;
        }

        #region API Validation Handle

        bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null;
        }

        #endregion

        #region Api Condition Handle

        #endregion

        #region Api Result Handle

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Connection entity)
        {
            return Validate(entity);
        }

        #endregion
    }
}
