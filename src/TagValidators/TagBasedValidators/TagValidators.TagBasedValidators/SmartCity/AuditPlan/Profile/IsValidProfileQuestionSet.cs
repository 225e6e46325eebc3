/*
 * Checks a ProfileQuestionSet before it is saved. FluentValidation rules require a logged-in user,
 * detected as a non-null UserId on the security context, and a non-empty SetName. IsSatisfiedby is
 * the entry point and returns Validate's result unchanged.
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
    public class IsValidProfileQuestionSet : ITagSpecificValidator<Selise.AppSuite.DataDefination.Core.PrimaryEntities.SmartCity.ProfileQuestionSet>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISimpleLogger _ecapLogger;
        private readonly SecurityContext _siteToken;


        /// <summary>
        /// Dependencies arrive by injection, and the rules have to be registered here, before any
        /// call to IsSatisfiedby.
        /// </summary>
        public IsValidProfileQuestionSet(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            _validationRepository = validationRepository;
            _ecapLogger = ecapLogger;
            _siteToken = siteToken;

            // Failures appear in registration order, so a missing user is listed before a missing
            // name.
            RuleFor(model => model.SetName).Must(IsLoginUser).WithMessage("You are not LoggedIn user (IsValidProfileQuestionSet)");
            RuleFor(model => model.SetName).NotNull().NotEmpty().WithMessage("SetName require (IsValidProfileQuestionSet)");
        }

        #region API Validation Handle

        /// <summary>
        /// Example: with UserId null this returns false for any SetName, which gives "You are not
        /// LoggedIn user (IsValidProfileQuestionSet)".
        /// </summary>
        bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return _siteToken.UserId!=null ;
        }

        #endregion

        #region Api Condition Handle

        #endregion

        #region Api Result Handle

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Selise.AppSuite.DataDefination.Core.PrimaryEntities.SmartCity.ProfileQuestionSet entity)
        {
            return Validate(entity);
        }
        #endregion
    }
}
