/*
 * Validates a ShipmentEquipment by requiring a signed-in user and non-empty SiteId and ShipmentId.
 * IsSatisfiedby runs these rules through Validate and returns every failure together.
 */
using FluentValidation;
using Newtonsoft.Json;
using Selise.Ecap.Entities.PrimaryEntities.SmartCity;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;

namespace TagValidators
{
    public class IsValidShipmentEquipment : ITagSpecificValidator<ShipmentEquipment>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISecurityContextProvider _siteToken;

        public IsValidShipmentEquipment(IValidationRepository validationRepository,ISecurityContextProvider siteToken)
        {
            this._validationRepository = validationRepository;
            this._siteToken = siteToken;
            // Attached to ItemId only so that the login check runs once per validation; ItemId's
            // value plays no part.
            RuleFor(model => model.ItemId).Cascade(CascadeMode.Stop).Must(IsLoginUser).WithMessage("You are not LoggedIn user (ShipmentEquipment)");
            RuleFor(model => model.SiteId).Cascade(CascadeMode.Stop).NotNull().NotEmpty().WithMessage("SiteId require (ShipmentEquipment)");
            RuleFor(model => model.ShipmentId).Cascade(CascadeMode.Stop).NotNull().NotEmpty().WithMessage("ShipmentId require (ShipmentEquipment)");
        }
        /// <summary>
        /// Ignores both arguments and fails whenever the current security context has no UserId.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return _siteToken.GetSecurityContext().UserId != null;
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(ShipmentEquipment entity)
        {
            return Validate(entity);
        }
    }
}
