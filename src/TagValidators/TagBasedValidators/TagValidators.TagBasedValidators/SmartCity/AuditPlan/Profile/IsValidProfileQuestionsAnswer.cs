/*
 * Checks a ProfileQuestionsAnswer: it fails when no user id is set on the security context or when
 * AuditId is missing. Both checks are FluentValidation rules added by the constructor, and
 * IsSatisfiedby simply delegates to Validate.
 */
using FluentValidation;
using Selise.Ecap.Framework.Services.SchemaManager.Services.TagValidator;
using Selise.Ecap.Infrastructure.Repository.Contracts;
using Selise.Ecap.Infrastructure;
using Selise.Ecap.SimpleLogger.Contracts;
using Selise.Ecap.TagValidator;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.SmartCity;
using Selise.Ecap.Entity;
using Selise.Ecap.TagValidator.Exceptions;

namespace TagValidators.TagBasedValidators.SmartCity.AuditTools.Profile
{
    public class IsValidProfileQuestionsAnswer : ITagSpecificValidator<Selise.AppSuite.DataDefination.Core.PrimaryEntities.SmartCity.ProfileQuestionsAnswer>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISimpleLogger _ecapLogger;
        private readonly SecurityContext _siteToken;


        public IsValidProfileQuestionsAnswer(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            _validationRepository = validationRepository;
            _ecapLogger = ecapLogger;
            _siteToken = siteToken;

            // The login rule is attached to AuditId only for reporting; AuditId's value is not
            // looked at.
            RuleFor(model => model.AuditId).Must(IsLoginUser).WithMessage("You are not LoggedIn user (ProfileQuestionsAnswer)");
            // Example: AuditId "" passes NotNull but fails NotEmpty and yields this rule's
            // message, while a null AuditId fails both, with NotNull giving its default text.
            RuleFor(model => model.AuditId).NotNull().NotEmpty().WithMessage("QuestionTitle require (ProfileQuestionsAnswer)");
        }

        #region API Validation Handle

        /// <summary>
        /// Takes the entity and the property value to fit Must's two-argument form, then uses
        /// neither.
        /// </summary>
        bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return _siteToken.UserId!=null;
        }

        #endregion

        #region Api Condition Handle

        #endregion

        #region Api Result Handle

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Selise.AppSuite.DataDefination.Core.PrimaryEntities.SmartCity.ProfileQuestionsAnswer entity)
        {
            return Validate(entity);
        }
        #endregion
    }
}
