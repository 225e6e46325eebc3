/*
 * Validates a ShipmentEquipment record with three rules registered in the constructor: a user id
 * must be present in the security context, and SiteId and ShipmentId must be non-null and
 * non-empty. IsSatisfiedby runs them through Validate.
 */
using FluentValidation;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.SmartCity;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.Entity.MetaDataContext;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.TagValidator;
namespace TagValidators.TagBasedValidators.SmartCity.CLM
{
    public class IsValidShipmentEquipment : ITagSpecificValidator<ShipmentEquipment>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISimpleLogger _ecapLogger;
        private readonly SecurityContext _siteToken;

        public IsValidShipmentEquipment(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            _validationRepository = validationRepository;
            _ecapLogger = ecapLogger;
            _siteToken = siteToken;

            // Although attached to ItemId, the predicate ignores the model and the value and
            // passes only when the security context holds a user id.
            this.RuleFor(model => model.ItemId).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user (ShipmentEquipment)");
            this.RuleFor(model => model.SiteId).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty().WithMessage("SiteId require (ShipmentEquipment)");
            this.RuleFor(model => model.ShipmentId).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty().WithMessage("ShipmentId require (ShipmentEquipment)");
        }

        // @For Item Access Control
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return _siteToken.UserId != null;
        }
        /// <summary>
        /// Returns the combined result of all three rules, which are evaluated independently of one
        /// another.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(ShipmentEquipment entity)
        {
            return Validate(entity);
        }
    }
}
