/*
 * Validates a Connection whose parent is a ProfileQuestionSection and whose child is a
 * ProfileQuestion. The rules are wrapped in a When that matches only the exact type Connection, so
 * no other entity is run through these checks. For a Connection, one rule requires a non-null
 * UserId in the security context. Two further rules look up the parent and child ids in the
 * validation repository and fail when a lookup returns null.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Ecap.Entities.PrimaryEntities.SmartCity;
using Dalsalix.Ecap.GraphQL.Entity;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;
using System.Linq.Expressions;

namespace TagValidators
{
    public class ProfileQuestionOfSection : ITagSpecificValidator
    {
        #region Construction
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;

        public ProfileQuestionOfSection(
            IValidationRepository validationRepository,
            ISecurityContextProvider siteToken
            )
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;
            // This is an exact type comparison rather than an is test, so an instance of a class
            // derived from Connection does not satisfy it.
            When(model => model.GetType() == typeof(Connection), () =>
            {
                // The Must receives ChildEntityID as arg, but IsLoginUser never reads it; the
                // property only determines the name under which the failure is reported.
                DefaultValidatorOptions.WithMessage(RuleFor(model => ((Connection)model).ChildEntityID)
                    .Cascade(CascadeMode.StopOnFirstFailure).Must((model, arg) => IsLoginUser(model, (string)arg)),
                    "You are not LoggedIn user");

                DefaultValidatorOptions.WithMessage(RuleFor(model => (Connection)model)
                    .Cascade(CascadeMode.StopOnFirstFailure).Must((model, arg) => ParentExist((Connection)model)),
                    "There is no client site for this parent id (ProfileQuestion-Of-Section)");

                DefaultValidatorOptions.WithMessage(RuleFor(model => (Connection)model)
                    .Cascade(CascadeMode.StopOnFirstFailure).Must((model, arg) => ChildExist((Connection)model)),
                    "There is no contact person for this child id (ProfileQuestion-Of-Section)");
            });
        }
        #endregion
        /// <summary>
        /// Looks up ChildEntityID under the ProfileQuestion type name and class, and treats a null
        /// result as missing.
        /// </summary>
        private bool ChildExist(EntityBase arg1)
        {
            var item = arg1 as Connection;
            var parentObj = validationRepository.GetFullItemById(item.ChildEntityID, "ProfileQuestion", typeof(ProfileQuestion));
            return parentObj != null;
        }
        /// <summary>
        /// Looks up ParentEntityID as a ProfileQuestionSection, the same parent type that
        /// ProfileAnswerOfProfileQuestionSection checks.
        /// </summary>
        private bool ParentExist(EntityBase arg1)
        {
            var item = arg1 as Connection;
            var parentObj = validationRepository.GetFullItemById(item.ParentEntityID, "ProfileQuestionSection", typeof(ProfileQuestionSection));
            return parentObj != null;
        }

        private bool NotSameId(EntityBase arg1)
        {
            var item = arg1 as Connection;
            return item.ParentEntityID != item.ChildEntityID;
        }
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            var isLoginUser = siteToken.GetSecurityContext().UserId != null;
            return isLoginUser;
        }

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }

    }
}
