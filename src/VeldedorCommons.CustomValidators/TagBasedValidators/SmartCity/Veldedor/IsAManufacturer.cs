/*
 * Validates a ClientPlace as a manufacturer. The constructor builds rules for login state, place
 * and client names, place type and address, and IsSatisfiedby evaluates them together through
 * Validate. Failures accumulate, so one result can list several missing fields, and each message
 * ends with the validator's name in brackets.
 */
using Selise.Ecap.Entity;
using Selise.Ecap.Framework;
using Selise.Ecap.Infrastructure;
using Selise.Ecap.SimpleLogger.Contracts;
using Selise.Ecap.TagValidator;
using Selise.Ecap.Infrastructure.Repository.Contracts;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.SmartCity;
using FluentValidation;
using FluentValidation.Results;

namespace TagValidators.TagBasedValidators.SmartCity.Veldedor {
    public class IsAManufacturer : ITagSpecificValidator<ClientPlace> {
        private readonly IValidationRepository _validationRepository;
        private readonly ISimpleLogger _ecapLogger;
        private readonly SecurityContext _siteToken; // siteToken

        public IsAManufacturer(IValidationRepository validationRepository, ISimpleLogger ecapLogger,
            SecurityContext siteToken) {
            _validationRepository = validationRepository;
            _ecapLogger = ecapLogger;
            _siteToken = siteToken;

            RuleFor(model => model.ItemId).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user (IsAManufacturer)");
            // For a null value, NotNull fails first and the chain stops there, so
            // FluentValidation's default message is reported. The custom text is attached only to
            // NotEmpty, which also rejects empty or whitespace-only strings.
            RuleFor(model => model.PlaceName).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty().WithMessage("Manufacturer place name require (IsAManufacturer)");
            RuleFor(model => model.ClientName).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty().WithMessage("Manufacturer client name require (IsAManufacturer)");
            RuleFor(model => model.PlaceTypeKey).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty().WithMessage("Manufacturer place type require (IsAManufacturer)");
            RuleFor(model => model.PlaceTypeValue).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty().WithMessage("Manufacturer place value value require (IsAManufacturer)");
            RuleFor(model => model.Address).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty().WithMessage("Manufacturer Address require (IsAManufacturer)");
        }

        /// <summary>
        /// This tests only whether the current security context has a UserId; neither the entity
        /// nor the property value is read.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2) {
            return _siteToken.UserId != null;
        }

        public override ValidationResult IsSatisfiedby(ClientPlace entity) {
            return Validate(entity);
        }
    }
}
