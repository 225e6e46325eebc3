/*
 * Validates a Shipment with FluentValidation rules registered in the constructor. The rules check
 * that a user is signed in, that ShipmentNumber, OrganizationName, SiteName, SiteId and Slot are
 * present, that SiteId parses to a non-empty Guid, that VehicleNumber is at most 50 characters,
 * and that the stored copy of the shipment is not in status 6 or 7. IsSatisfiedby runs the rules
 * through Validate and returns their failures together. One validation call reads the injected
 * security context and queries the repository, so both services must be usable when it runs.
 */
using FluentValidation;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Selise.Ecap.Entities.PrimaryEntities.SmartCity;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TagValidators
{
    /// <summary>
    /// Rules are added with the inherited RuleFor in the constructor, so every instance carries the
    /// same rule set from the moment it is built.
    /// </summary>
    public class IsValidShipment : ITagSpecificValidator<Shipment>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ILogger<IsValidShipment> _ecapLogger;
        /// <summary>
        /// Source of the current user's identity, read by the login rule on each validation.
        /// </summary>
        private readonly ISecurityContextProvider _siteToken;
        /// <summary>
        /// Store queried by the update rule to load the saved version of the shipment being
        /// validated.
        /// </summary>
        private readonly IRepository mongoRepository;

        /// <summary>
        /// Each RuleFor is an independent rule, so one failing rule does not stop later ones.
        /// CascadeMode.Stop only ends the chain it is attached to. WithMessage sets the text of the
        /// validator just before it. For example, a null ShipmentNumber fails NotNull with
        /// FluentValidation's default message and Stop skips NotEmpty, while an empty string passes
        /// NotNull and gets the custom text from NotEmpty.
        /// </summary>
        public IsValidShipment(IValidationRepository validationRepository, ILogger<IsValidShipment> ecapLogger, ISecurityContextProvider siteToken, IRepository repository)
        {
            this._validationRepository = validationRepository;
            this._ecapLogger = ecapLogger;
            this._siteToken = siteToken;
            this.mongoRepository = repository;
            // Hung on ShipmentNumber only so that the login check runs once per validation; the
            // property value itself is ignored.
            RuleFor(model => model.ShipmentNumber).Cascade(CascadeMode.Stop).Must(IsLoginUser).WithMessage("You are not LoggedIn user (IsValidShipment)");
            RuleFor(model => model.ShipmentNumber).Cascade(CascadeMode.Stop).NotNull().NotEmpty().WithMessage("ShipmentNumber require (IsValidShipment)");
            RuleFor(model => model.ShipmentNumber).Must(shipmentNumber => (shipmentNumber != null)).WithMessage("Shipment number length should not be greater than 50");
            RuleFor(model => model.OrganizationName).Cascade(CascadeMode.Stop).NotNull().NotEmpty().WithMessage("OrganizationName require (IsValidShipment)");
            RuleFor(model => model.SiteName).Cascade(CascadeMode.Stop).NotNull().NotEmpty().WithMessage("SiteName require (IsValidShipment)");
            // A null SiteId fails this rule and also fails the Guid rule below, since TryParse
            // returns false on null, so two errors are reported.
            RuleFor(model => model.SiteId).Cascade(CascadeMode.Stop).NotNull().NotEmpty().WithMessage("Site Id require (IsValidShipment)");
            RuleFor(model => model.Slot).Cascade(CascadeMode.Stop).NotNull().NotEmpty().WithMessage("Slot is required (IsValidShipment)");
            // Passes only when SiteId is a well-formed Guid other than Guid.Empty. Text such as
            // "abc" fails the parse, and Guid.Empty parses but is rejected by the second test.
            RuleFor(model => model.SiteId).Must(siteId => Guid.TryParse(siteId, out Guid parsedSiteId) && parsedSiteId != Guid.Empty).WithMessage("Site Id should not be empty Guid");
            RuleFor(model => model.VehicleNumber).Cascade(CascadeMode.Stop).Must(IsValidVechicleNumber).WithMessage("Vehicle number length should not be greater than 50");
            RuleFor(model => model.UnloadingZoneId).Cascade(CascadeMode.Stop).Must(IsValidUnloadingZoneId).WithMessage("UnloadingZoneId is not valid");
            RuleFor(model => model.UnloadingZoneName).Cascade(CascadeMode.Stop).Must(IsValidUnloadingZoneName).WithMessage("UnloadingZoneName should not be empty or the lenght should not be greater than 50");
            RuleFor(model => model.Slot).Must(slot => (slot != null && slot.Length != 0)).WithMessage("Slot can not be empty or null");
            // Validates the whole model because the check needs ItemId rather than a single
            // property value. It costs one repository lookup per validation.
            RuleFor(model => model).Cascade(CascadeMode.Stop).Must(IsAllowedToUpdate).WithMessage("Shipment is not allowed to update.");
        }

        /// <summary>
        /// Decides from the saved record, not from the incoming one, so a caller cannot get past
        /// the check by sending a different Status.
        /// </summary>
        private bool IsAllowedToUpdate(Shipment shipment)
        {
            // A shipment with no stored match, such as a new one, gets null here and falls through
            // to true.
            Shipment existingShipment = this.mongoRepository.GetItem<Shipment>(s=> s.ItemId ==shipment.ItemId);
            if (existingShipment != null)
            {
                // Blocks the update only when the saved status is 6 or 7; every other status, and
                // a missing record, passes.
                if(existingShipment.Status == 6 || existingShipment.Status == 7)
                {
                    return false;
                }
            }
            return true;
        }

        private bool IsSlotAvailable(Shipment shipment)
        {
            List<Shipment> shipments = null;
            DateTime compareBeginTime = new DateTime(shipment.ScheduleStartDateTime.Year, shipment.ScheduleStartDateTime.Month, shipment.ScheduleStartDateTime.Day, 1, 0, 0);
            DateTime compareEndTime = new DateTime(shipment.ScheduleStartDateTime.Year, shipment.ScheduleStartDateTime.Month, shipment.ScheduleStartDateTime.Day, 23, 59, 59);
            if (!String.IsNullOrEmpty(shipment.UnloadingZoneId) && shipment.UnloadingZoneId != Guid.Empty.ToString())
            {
                shipments = mongoRepository.GetItems<Shipment>(s => s.ScheduleStartDateTime >= compareBeginTime && s.ScheduleStartDateTime <= compareEndTime && s.UnloadingZoneId == shipment.UnloadingZoneId && s.ItemId != shipment.ItemId && s.Status != 7 && s.Status != 6).ToList();
            }
            else
            {
                shipments = mongoRepository.GetItems<Shipment>(s => s.ScheduleStartDateTime >= compareBeginTime && s.ScheduleStartDateTime <= compareEndTime && s.SiteId == shipment.SiteId && s.ItemId != shipment.ItemId && s.Status != 7 && s.Status != 6).ToList();
            }

            var x = "SelectedDateShipments:" + JsonConvert.SerializeObject(shipments);

            if (shipments != null && shipments.Count > 0)
            {
                var currentTimeZone = JsonConvert.SerializeObject(TimeZoneInfo.Local);
                _ecapLogger.LogInformation("Current Time Zone:" + currentTimeZone);
                List<string> slots = shipment.Slot.ToList();
                var totalMinutes = Convert.ToInt32(shipment.TimeZoneOffset);
                var shipmentSlotHour = totalMinutes / 60;
                var shipmentSlotMinute = totalMinutes % 60;
                foreach (var slot in slots)
                {
                    string beginSlot = slot.Split("-".ToCharArray())[0];
                    string endSlot = slot.Split("-".ToCharArray())[1];
                    DateTime scheduleDateTime = shipment.ScheduleStartDateTime;
                    var beginHour = Convert.ToInt32(beginSlot.Split(":".ToCharArray())[0]);
                    var beginMinute = Convert.ToInt32(beginSlot.Split(":".ToCharArray())[1]);
                    var endHour = Convert.ToInt32(endSlot.Split(":".ToCharArray())[0]);
                    var endMinute = Convert.ToInt32(endSlot.Split(":".ToCharArray())[1]);
                    DateTime currentSlotStartDateTime = TimeZoneInfo.ConvertTimeToUtc(new DateTime(scheduleDateTime.Year, scheduleDateTime.Month, scheduleDateTime.Day, Convert.ToInt32(beginSlot.Split(":".ToCharArray())[0]), Convert.ToInt32(beginSlot.Split(":".ToCharArray())[1]), 0));
                    DateTime currentSlotEndDateTime = TimeZoneInfo.ConvertTimeToUtc(new DateTime(scheduleDateTime.Year, scheduleDateTime.Month, scheduleDateTime.Day, Convert.ToInt32(endSlot.Split(":".ToCharArray())[0]), Convert.ToInt32(endSlot.Split(":".ToCharArray())[1]), 0));
                    var a = "currentSlotStartDateTime before convert to universal" + currentSlotStartDateTime.ToString();
                    var a1 = "currentSlotEndDateTime before convert to universal" + currentSlotEndDateTime.ToString();
                    _ecapLogger.LogInformation(a);
                    _ecapLogger.LogInformation(a1);
                    currentSlotStartDateTime = currentSlotStartDateTime.ToUniversalTime();
                    currentSlotEndDateTime = currentSlotEndDateTime.ToUniversalTime();
                    a = "currentSlotStartDateTime after convert to universal" + currentSlotStartDateTime.ToString();
                    a1 = "currentSlotEndDateTime after convert to universal" + currentSlotEndDateTime.ToString();
                    _ecapLogger.LogInformation(a);
                    _ecapLogger.LogInformation(a1);
                    if (shipments.Where(s => (currentSlotStartDateTime >= s.ScheduleStartDateTime && currentSlotStartDateTime < s.ScheduleEndDateTime)).ToList().Count > 0)
                    {
                        return false;
                    }
                    if (shipments.Where(s => (currentSlotEndDateTime > s.ScheduleStartDateTime && currentSlotEndDateTime <= s.ScheduleEndDateTime)).ToList().Count > 0)
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Uses the Must overload that receives the root object and the property value. Both
        /// arguments are ignored, and the result depends only on whether the security context has a
        /// UserId.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return _siteToken.GetSecurityContext().UserId != null;
        }
        bool IsValidUnloadingZoneId(string unloadingZoneId)
        {
            return true;
        }
        bool IsValidUnloadingZoneName(string unloadingZoneName)
        {
            return true;
        }
        /// <summary>
        /// An absent vehicle number is accepted. A present one passes up to 50 characters, so 50
        /// characters pass and 51 fail.
        /// </summary>
        private bool IsValidVechicleNumber(string vehicleNumber)
        {
            if (!String.IsNullOrEmpty(vehicleNumber))
            {
                if (vehicleNumber.Length <= 50)
                {
                    return true;
                }
                return false;
            }
            return true;
        
        }

        /// <summary>
        /// Runs every registered rule against the entity and returns one result holding all
        /// collected failures. Callers should check IsValid and Errors rather than expect an
        /// exception.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Shipment entity)
        {
            return Validate(entity);
        }
    }
}
