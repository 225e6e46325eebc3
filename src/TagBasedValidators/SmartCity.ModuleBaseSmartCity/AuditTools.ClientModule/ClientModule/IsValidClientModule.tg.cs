/*
 * Checks a ClientModule before it is accepted: the caller must be signed in and ClientId must be
 * present. IsSatisfiedby runs both rules through Validate.
 */
using FluentValidation;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.SmartCity;
using Selise.Ecap.Entity;
using Selise.Ecap.Framework.Contracts.Entities;
using Selise.Ecap.Infrastructure;
using Selise.Ecap.TagValidator;

namespace TagValidators.TagBasedValidators.SmartCity.AuditTools.ClientModule
{
    public class IsValidClientModule : ITagSpecificValidator<Selise.AppSuite.DataDefination.Core.PrimaryEntities.SmartCity.ClientModule>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISimpleLogger _ecapLogger;
        private readonly SecurityContext _siteToken;
        public IsValidClientModule(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this._validationRepository = validationRepository;
            this._ecapLogger = ecapLogger;
            this._siteToken = siteToken;

            RuleFor(model => model.ClientId).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser)
                .WithMessage("You are not LoggedIn user (IsValidClientModule)");
            // WithMessage belongs to NotEmpty only. A null ClientId fails NotNull with that
            // validator's default message, and StopOnFirstFailure then skips NotEmpty. An empty or
            // whitespace string fails NotEmpty with the message below.
            RuleFor(model => model.ClientId).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty()
                .WithMessage("ClientId require (IsValidClientModule)");


        }
        /// <summary>
        /// Ignores the module and ClientId. Only a null UserId fails.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return _siteToken.UserId != null;
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Selise.AppSuite.DataDefination.Core.PrimaryEntities.SmartCity.ClientModule entity)
        {
            return Validate(entity);
        }
    }
}
