/*
 * Validates a ClientPlace record directly: a user must be signed in, and both ClientName and
 * Address must be present. Each property has its own rule chain, so a missing name and a missing
 * address are both reported.
 */
using FluentValidation;
using FluentValidation.Results;
using Selise.Ecap.Entity;
using Selise.Ecap.Infrastructure;
using Selise.Ecap.Infrastructure.Repository.Contracts;
using Selise.Ecap.TagValidator;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.SmartCity;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.StorageService;

namespace TagValidators.TagBasedValidators.SmartCity.Veldedor
{
    public class IsAClient : ITagSpecificValidator<ClientPlace>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISimpleLogger _ecapLogger;
        private readonly SecurityContext _siteToken;
        public IsAClient(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            _validationRepository = validationRepository;
            _ecapLogger = ecapLogger;
            _siteToken = siteToken;

            RuleFor(model => (model).ItemId).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user (IsAClient)");
            // With StopOnFirstFailure a null name stops at NotNull, so NotEmpty never runs.
            // WithMessage attaches to NotEmpty, so the custom text appears for an empty value,
            // while a null value gets NotNull's default message.
            RuleFor(model => (model).ClientName).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty().WithMessage("Client Name require (IsAClient)");
            RuleFor(model => (model).Address).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty().WithMessage("Client Address require (IsAClient)");
        }
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            // Only the security context matters; the ClientPlace and its ItemId are ignored.
            return this._siteToken.UserId != null; ;
        }
        public override ValidationResult IsSatisfiedby(ClientPlace entity)
        {
            return Validate(entity);
        }

    }
}
