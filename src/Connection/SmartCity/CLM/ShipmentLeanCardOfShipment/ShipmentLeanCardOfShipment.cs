/*
 * Validates a Connection linking a Shipment parent to a ShipmentLeanCard child. The constructor
 * sets up three rules: a logged-in user id on the security context, a Shipment for ParentEntityID,
 * and a ShipmentLeanCard for ChildEntityID, with each lookup made through the validation
 * repository. IsSatisfiedby runs the rules and returns every failure in one ValidationResult.
 */
using FluentValidation;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.SmartCity;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.Infrastructure.Repository;
using Dalsalix.Ecap.Infrastructure.Repository.Contracts;
using Dalsalix.Ecap.SimpleLogger.Contracts;
using Dalsalix.Ecap.TagValidator;

namespace TagValidators.TagBasedValidators.SmartCity.CLM
{
    public class ShipmentLeanCardOfShipment : ITagSpecificValidator<Connection>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public ShipmentLeanCardOfShipment(IValidationRepository validationRepository
            , ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
            // Each rule carries one Must, so all three rules are evaluated on every call
            // regardless of earlier failures.
            RuleFor(model => model.ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsLoginUser).WithMessage("You are not LoggedIn user");

            RuleFor(model => model).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ParentExist).WithMessage("There is no ShipmentLeanCard for this parent id(ShipmentLeanCard-Of-Shipment)");

            RuleFor(model => model).Cascade(CascadeMode.StopOnFirstFailure)
                 .Must(ChildExist).WithMessage("There is no Shipment for this child id((ShipmentLeanCard-Of-Shipment)");

        }

        #region RuleConditions

        private bool ChildExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            // This looks up ChildEntityID against the ShipmentLeanCard type, and a null return
            // fails the rule.
            ShipmentLeanCard shipmentLeanCard = (ShipmentLeanCard)validationRepository.GetFullItemById(connection.ChildEntityID, nameof(ShipmentLeanCard),
                typeof(ShipmentLeanCard));
            return shipmentLeanCard != null;
        }

        private bool ParentExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            // ParentEntityID is resolved as a Shipment, and an object of another type returned
            // here makes the cast throw.
            Shipment shipment = (Shipment)validationRepository.GetFullItemById(connection.ParentEntityID, nameof(Shipment),
                typeof(Shipment));
            return shipment != null;
        }
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null && (siteToken.UserId != null);
        }

        #endregion x

        /// <summary>
        /// Example: with a user id set and both items found, the result is valid and has no errors.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Connection entity)
        {
            return Validate(entity);
        }
    }
}
