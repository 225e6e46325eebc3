/*
 * Checks a Quotation with FluentValidation before it is accepted. The constructor registers every
 * rule once, and IsSatisfiedby runs them all. The first rule asks the security context for a
 * signed-in user. The other rules require the quotation info, delegate counts and travel dates,
 * and check the destination and hotel lists through the private predicates below. Each rule chain
 * stops at its first failure. The rules are still independent of each other, so a user who is not
 * signed in also gets the field errors.
 */
using FluentValidation;
using Selise.Ecap.Entities.PrimaryEntities.IDM;
using Selise.Ecap.Entities.PrimaryEntities.IDM.Basic;
using System.Collections.Generic;
using System.Linq;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators
{
    /// <summary>
    /// The rules apply only to Quotation entities. The two injected services are stored before any
    /// rule is registered.
    /// </summary>
    public class IsAQuotation : Selise.Ecap.GraphQL.TagValidator.ITagSpecificValidator<Quotation>
    {
        private readonly Selise.Ecap.GraphQL.TagValidator.IValidationRepository validationRepository;
        private readonly Selise.Ecap.Infrastructure.ISecurityContextProvider siteToken;

        public IsAQuotation(Selise.Ecap.GraphQL.TagValidator.IValidationRepository validationRepository, Selise.Ecap.Infrastructure.ISecurityContextProvider siteToken)
        {
            this.siteToken = siteToken;
            this.validationRepository = validationRepository;

            // The whole entity is passed to IsLoggedInUser, which ignores it: this rule depends
            // only on the caller's session and never on the quotation's contents.
            string message = "You need to login first.";
            RuleFor(p => (Quotation)p)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsLoggedInUser).WithMessage(message);

            // StopOnFirstFailure means that when IsValid rejects the name, IsTextLength40 is
            // skipped. A failing name therefore yields only ERR_MSG_REQUIRED, never both codes.
            RuleFor(p => p.QuotationInfo.ClientName)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                .Must(ValidatorHelpers.IsTextLength40).WithMessage("ERR_MSG_CHAR_EXCEED"); ;

            RuleFor(p => p.QuotationInfo.GroupName)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                .Must(ValidatorHelpers.IsTextLength40).WithMessage("ERR_MSG_CHAR_EXCEED");

            RuleFor(p => p.QuotationInfo.Currency)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED");

            RuleFor(p => p.QuotationInfo.Amount)
               .Cascade(CascadeMode.StopOnFirstFailure)
               .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED");

            RuleFor(p => p.NumberOfDelegates.TotalPAX)
               .Cascade(CascadeMode.StopOnFirstFailure)
               .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED");

            RuleFor(p => p.NumberOfDelegates.TotalStaff)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED");

            // The destination is mandatory: a null or empty list fails, unlike Hotel below.
            RuleFor(p => p.Destination)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsValidListOfDestination).WithMessage("ERR_MSG_INVALID_DESTINATION");

            RuleFor(p => p.PeriodOfTravelling.StartTime)
               .Cascade(CascadeMode.StopOnFirstFailure)
               .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED");

            RuleFor(p => p.PeriodOfTravelling.EndTime)
               .Cascade(CascadeMode.StopOnFirstFailure)
               .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED");

            // The hotel list is optional. Null or empty passes, and only the hotels that are
            // present are checked.
            RuleFor(p => p.Hotel)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsValidListOfHotel).WithMessage("ERR_MSG_INVALID_HOTEL_INFO");
        }

        /// <summary>
        /// GetSecurityContext is called on every validation, so the result reflects the current
        /// request's session. A context whose UserId is null counts as anonymous.
        /// </summary>
        private bool IsLoggedInUser(Quotation arg)
        {

            var sessionDb = siteToken.GetSecurityContext();
            return sessionDb.UserId != null;
        }


        /// <summary>
        /// Null fails outright. Otherwise every Area must pass IsValidDestination, and the list
        /// must not be empty.
        /// </summary>
        private bool IsValidListOfDestination(List<Area> destinationList)
        {
            if (destinationList == null)
            {
                return false;
            }

            var validDestinationBuildingList = destinationList.ToArray();
            // TrueForAll returns true for an empty array, so the Length check is what rejects an
            // empty list. For example, [{Country:"X", Address:""}] fails because one entry has an
            // empty Address.
            if (validDestinationBuildingList.Length > 0 && System.Array.TrueForAll(validDestinationBuildingList, IsValidDestination))
            {
                return true;
            }

            return false;
        }
        private bool IsValidDestination(Area area)
        {
            if (!string.IsNullOrEmpty(area.Country) && !string.IsNullOrEmpty(area.Address))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// A null list returns true. An empty list also passes, because TrueForAll over zero
        /// elements is true.
        /// </summary>
        private bool IsValidListOfHotel(List<HotelInfo> hotelList)
        {
            if(hotelList == null)
            {
                return true;
            }
            var hotelLists = hotelList.ToArray();
            if (System.Array.TrueForAll(hotelLists, IsValidHotel))
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// A hotel needs a non-empty HotelId and at least one room, and every room must pass
        /// IsValidHotelRoom. The checks run in that order and return on the first failure.
        /// </summary>
        private bool IsValidHotel(HotelInfo hotel)
        {
            var startTime = hotel.PeriodOfStaying.StartTime;
            var endTime = hotel.PeriodOfStaying.EndTime;

            if (string.IsNullOrEmpty(hotel.HotelId))
            {
                return false;
            }

            if (hotel.HotelRooms == null || hotel.HotelRooms.Count == 0 || System.Array.TrueForAll(hotel.HotelRooms.ToArray(), IsValidHotelRoom) == false)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Zero is accepted for NumberOfRoom and CostPerRoom, since only negative values fail. Type
        /// and Currency must be non-empty. A room {Type:"Double", NumberOfRoom:0, Currency:"EUR",
        /// CostPerRoom:0} passes.
        /// </summary>
        private bool IsValidHotelRoom(QuotationHotelRoom room)
        {
            if (string.IsNullOrEmpty(room.Type) || room.NumberOfRoom < 0)
            { return false; }
            if (string.IsNullOrEmpty(room.Currency) || room.CostPerRoom < 0)
            { return false; }
            return true;
        }

        /// <summary>
        /// Runs every rule registered in the constructor through FluentValidation's Validate and
        /// returns the collected failures.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Quotation entity)
        {
            return base.Validate(entity);
        }
    }
}
