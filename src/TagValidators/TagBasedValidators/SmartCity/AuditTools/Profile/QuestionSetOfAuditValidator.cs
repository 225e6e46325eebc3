/*
 * Checks a Connection that attaches a ProfileQuestionSet, as child, to an Audit, as parent. Typed
 * to Connection, it registers its rules directly with no type guard: a logged-in check, then
 * ParentEntityID looked up as an Audit, then ChildEntityID looked up as a ProfileQuestionSet.
 * IsSatisfiedby runs them in that order and returns the FluentValidation result with any failure
 * messages.
 */
using FluentValidation;
using Dalsalix.Ecap.Entity;

using Dalsalix.Ecap.Framework.Contracts;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.TagValidator;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.SmartCity;


namespace TagValidators.TagBasedValidators.SmartCity.AuditTools.Profile
{
    public class QuestionSetOfAudit : ITagSpecificValidator<Connection>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;
        public QuestionSetOfAudit(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
            // StopOnFirstFailure only affects the single check inside each rule.
            this.RuleFor(model => ((Connection)model).ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user (QuestionSetOfAudit)");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ParentExist).WithMessage("There is no client site for this parent id (QuestionSetOfAudit)");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ChildExist).WithMessage("There is no auditor for this child id(QuestionSetOfAudit)");
        }
        /// <summary>
        /// Looks the parent id up under the "Audit" name; null fails the rule, and an object of
        /// another type would throw at the cast.
        /// </summary>
        private bool ParentExist(EntityBase arg1)
        {
            var connection = (Connection)arg1;
            var friend = (Audit)this.validationRepository.GetFullItemById(connection.ParentEntityID, "Audit", typeof(Audit));

            if (friend == null)
                return false;
            return true;
        }

        /// <summary>
        /// Same test on the child id under "ProfileQuestionSet".
        /// </summary>
        private bool ChildExist(EntityBase arg1)
        {
            var connection = (Connection)arg1;
            var friend = (ProfileQuestionSet)this.validationRepository.GetFullItemById((connection.ChildEntityID), "ProfileQuestionSet", typeof(ProfileQuestionSet));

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
        /// Two-argument Must form: arg1 is the Connection and arg2 the ChildEntityID, and neither
        /// is read; a null UserId alone fails.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            if (this.siteToken.UserId == null)
                return false;
            return true;
        }
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Connection entity)
        {
            return this.Validate(entity);

        }
    }
}
