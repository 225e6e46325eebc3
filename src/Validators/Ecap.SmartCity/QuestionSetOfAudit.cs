/*
 * Validates a Connection whose child must exist as a ProfileQuestionSet, together with a logged-in
 * check and a ParentExist check on the parent. The constructor adds all three rules without a When
 * guard. The validator is typed to Connection, so the casts inside the rules match the model it
 * receives. IsSatisfiedby runs these rules through Validate.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Ecap.Entities.PrimaryEntities.SmartCity;
using Dalsalix.Ecap.GraphQL.Entity;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;

namespace TagValidators
{
    public partial class QuestionSetOfAudit : ITagSpecificValidator<Connection>
    {
        #region Construction
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;

        public QuestionSetOfAudit(
            IValidationRepository validationRepository,
            ISecurityContextProvider siteToken
            )
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;
            {
                DefaultValidatorOptions.WithMessage(RuleFor(model => ((Connection)model).ChildEntityID)
                    .Cascade(CascadeMode.StopOnFirstFailure).Must((model, arg) => IsLoginUser(model, (string)arg)),
                    "You are not LoggedIn user (QuestionSetOfAudit)");

                // Passes the connection to ParentExist and records the parent message when that
                // call returns false.
                DefaultValidatorOptions.WithMessage(RuleFor(model => (Connection)model)
                    .Cascade(CascadeMode.StopOnFirstFailure).Must((model, arg) => ParentExist((Connection)model)),
                    "There is no client site for this parent id (QuestionSetOfAudit)");

                DefaultValidatorOptions.WithMessage(RuleFor(model => (Connection)model)
                    .Cascade(CascadeMode.StopOnFirstFailure).Must((model, arg) => ChildExist((Connection)model)),
                    "There is no auditor for this child id(QuestionSetOfAudit)");
            };
        }
        #endregion
        /// <summary>
        /// Resolves ChildEntityID as a ProfileQuestionSet, and a null repository result fails the
        /// child rule.
        /// </summary>
        private bool ChildExist(EntityBase arg1)
        {
            var item = arg1 as Connection;
            var parentObj = validationRepository.GetFullItemById(item.ChildEntityID, "ProfileQuestionSet", typeof(ProfileQuestionSet));
            return parentObj != null;
        }

        private bool NotSameId(EntityBase arg1)
        {
            var item = arg1 as Connection;
            return item.ParentEntityID != item.ChildEntityID;
        }
        /// <summary>
        /// True only when the security context holds a non-null UserId; the entity and id arguments
        /// are not used.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            var isLoginUser = siteToken.GetSecurityContext().UserId != null;
            return isLoginUser;
        }

        public override ValidationResult IsSatisfiedby(Connection entity)
        {
            return Validate(entity);
        }

    }
}
