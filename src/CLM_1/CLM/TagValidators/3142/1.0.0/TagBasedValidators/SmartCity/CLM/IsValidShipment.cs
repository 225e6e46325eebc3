/*
 * Validates a Shipment before it is accepted. Rules registered in the constructor check that a
 * user is signed in, that shipment, organization, site and slot fields are present, that the site
 * id parses as a non-empty Guid, and that the vehicle number fits in 50 characters. The last rule
 * loads other shipments for the same day from the document repository, scoped to the unloading
 * zone when one is given and otherwise to the site. It rejects the shipment if any requested slot
 * overlaps one of them. IsSatisfiedby is the entry point and returns the combined result of
 * Validate.
 */
using FluentValidation;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.SmartCity;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.Entity.MetaDataContext;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.Infrastructure.Repository.Contracts;
using Dalsalix.Ecap.TagValidator;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TagValidators.TagBasedValidators.SmartCity.CLM
{
    public class IsValidShipment : ITagSpecificValidator<Shipment>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISimpleLogger _ecapLogger;
        private readonly SecurityContext _siteToken;

        // Mongo DB Repository
        private readonly IRepository mongoRepository;

        public IsValidShipment(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken, IRepository repository)
        {
            _validationRepository = validationRepository;
            _ecapLogger = ecapLogger;
            _siteToken = siteToken;
            mongoRepository = repository;

            // Only the caller's security context is consulted, and both the model and the property
            // value are ignored, so this rule fails whenever the context has no user id.
            this.RuleFor(model => model.ShipmentNumber).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user (IsValidShipment)");
            this.RuleFor(model => model.ShipmentNumber).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty().WithMessage("ShipmentNumber require (IsValidShipment)");
            this.RuleFor(model => model.ShipmentNumber).Must(shipmentNumber => shipmentNumber != null).WithMessage("Shipment number length should not be greater than 50");
            this.RuleFor(model => model.OrganizationName).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty().WithMessage("OrganizationName require (IsValidShipment)");
            this.RuleFor(model => model.OrganizationId).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty().WithMessage("Organization Id require (IsValidShipment)");
            this.RuleFor(model => model.SiteName).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty().WithMessage("SiteName require (IsValidShipment)");
            this.RuleFor(model => model.SiteId).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty().WithMessage("Site Id require (IsValidShipment)");
            this.RuleFor(model => model.Slot).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty().WithMessage("Slot is required (IsValidShipment)");
            // TryParse rejects null or malformed ids, so a missing SiteId fails here as well as in
            // the presence rule above.
            this.RuleFor(model => model.SiteId).Must(siteId => Guid.TryParse(siteId, out var parsedSiteId) && parsedSiteId != Guid.Empty).WithMessage("Site Id should not be empty Guid");
            this.RuleFor(model => model.VehicleNumber).Cascade(CascadeMode.StopOnFirstFailure).Must(IsValidVechicleNumber).WithMessage("Vehicle number length should not be greater than 50");
            this.RuleFor(model => model.UnloadingZoneId).Cascade(CascadeMode.StopOnFirstFailure).Must(IsValidUnloadingZoneId).WithMessage("UnloadingZoneId is not valid");
            this.RuleFor(model => model.UnloadingZoneName).Cascade(CascadeMode.StopOnFirstFailure).Must(IsValidUnloadingZoneName).WithMessage("UnloadingZoneName should not be empty or the lenght should not be greater than 50");
            this.RuleFor(model => model.Slot).Must(slot => slot != null && slot.Length != 0).WithMessage("Slot can not be empty or null");

            // We are checking that selected slot not overlapping with existing shipments
            this.RuleFor(model => (Shipment)model).Cascade(CascadeMode.StopOnFirstFailure).Must(IsSlotAvailable).WithMessage("Selected slot not available");
        }

        /// <summary>
        /// Check that selected slot not overlapping with existing shipments
        /// </summary>
        /// <param name="shipment"></param>
        /// <returns></returns>
        private bool IsSlotAvailable(Shipment shipment)
        {
            List<Shipment> shipmentsExisting = null;

            // The search window covers the calendar date of the schedule start from 01:00:00 to
            // 23:59:59 and is compared against each stored ScheduleDate.
            DateTime compareBeginTime = new DateTime(shipment.ScheduleStartDateTime.Year, shipment.ScheduleStartDateTime.Month, shipment.ScheduleStartDateTime.Day, 1, 0, 0);
            DateTime compareEndTime = new DateTime(shipment.ScheduleStartDateTime.Year, shipment.ScheduleStartDateTime.Month, shipment.ScheduleStartDateTime.Day, 23, 59, 59);

            // A zone id that is set and differs from the empty Guid's text narrows the search to
            // that zone; otherwise all shipments of the same site are considered.
            if (!string.IsNullOrEmpty(shipment.UnloadingZoneId) && shipment.UnloadingZoneId != Guid.Empty.ToString())
            {
                // Skipping the same ItemId stops a shipment that is already stored from clashing
                // with its own record.
                shipmentsExisting = mongoRepository.GetItems<Shipment>(
                    s => s.ScheduleDate >= compareBeginTime
                    && s.ScheduleDate <= compareEndTime
                    && s.UnloadingZoneId == shipment.UnloadingZoneId
                    && s.ItemId != shipment.ItemId
                    ).ToList();
            }
            else
            {
                shipmentsExisting = mongoRepository.GetItems<Shipment>(
                    s => s.ScheduleDate >= compareBeginTime
                    && s.ScheduleDate <= compareEndTime
                    && s.SiteId == shipment.SiteId
                    && s.ItemId != shipment.ItemId
                    ).ToList();
            }

            // With no other shipments that day, or no slots, the shipment passes.
            if (shipmentsExisting != null && shipmentsExisting.Count > 0 && shipment.Slot != null)
            {
                var selectedSlot = shipment.Slot.ToList();
                foreach (var slot in selectedSlot)
                {

                    // Each slot is read as "HH:mm-HH:mm". A value without '-' or ':' makes the
                    // indexing throw, and non-numeric parts make Convert.ToInt32 throw.
                    var startString = slot.Split("-".ToCharArray())[0];
                    var endString = slot.Split("-".ToCharArray())[1];
                    var scheduleStart = shipment.ScheduleStartDateTime;

                    // Slot times are placed on the schedule start's date, read as Central European
                    // local time and converted to UTC to match the stored start and end times; for
                    // example, "09:00-10:00" in winter (UTC+1) becomes 08:00–09:00 UTC.
                    DateTime currentSlotStartDateTime = TimeZoneInfo.ConvertTimeToUtc(
                            new DateTime(
                              scheduleStart.Year,
                              scheduleStart.Month,
                              scheduleStart.Day,
                              Convert.ToInt32(startString.Split(":".ToCharArray())[0]),
                              Convert.ToInt32(startString.Split(":".ToCharArray())[1]), 0),
                              TimeZoneInfo.FindSystemTimeZoneById("Central European Standard Time")
                              );
                    DateTime currentSlotEndDateTime =
                     TimeZoneInfo.ConvertTimeToUtc(
                         new DateTime(
                           scheduleStart.Year,
                           scheduleStart.Month,
                           scheduleStart.Day,
                          Convert.ToInt32(endString.Split(":".ToCharArray())[0]),
                          Convert.ToInt32(endString.Split(":".ToCharArray())[1]), 0), TimeZoneInfo.FindSystemTimeZoneById("Central European Standard Time"));

                    // This is a conflict if the slot starts inside an existing [start, end) span,
                    // or starts before that span and ends after it, enclosing it.
                    var availableShipments = shipmentsExisting.Where(s => (currentSlotStartDateTime >= s.ScheduleStartDateTime && currentSlotStartDateTime < s.ScheduleEndDateTime) || (currentSlotStartDateTime < s.ScheduleStartDateTime && currentSlotEndDateTime > s.ScheduleEndDateTime)).ToList();
                    if (availableShipments.Count > 0)
                    {
                        return false;
                    }
                    // This is a conflict if the slot ends inside an existing (start, end] span. A
                    // slot of 08:00–09:00 against 08:30–09:30 is caught here, while a slot ending
                    // exactly at an existing start is not, so back-to-back slots are allowed.
                    availableShipments = shipmentsExisting.Where(s => currentSlotEndDateTime > s.ScheduleStartDateTime && currentSlotEndDateTime <= s.ScheduleEndDateTime).ToList();
                    if (availableShipments.Count > 0)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        // @For Item Access Control
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return _siteToken.UserId != null;
        }
        private bool IsValidUnloadingZoneId(string unloadingZoneId)
        {
            return true;
        }

        private bool IsValidUnloadingZoneName(string unloadingZoneName)
        {
            return true;
        }

        /// <summary>
        /// A null or empty vehicle number passes, so the field is optional; only a value longer
        /// than 50 characters fails.
        /// </summary>
        private bool IsValidVechicleNumber(string vehicleNumber)
        {
            if (!string.IsNullOrEmpty(vehicleNumber))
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
        /// Runs every rule registered in the constructor and collects their failures into one
        /// result.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Shipment entity)
        {
            return Validate(entity);
        }
    }
}
