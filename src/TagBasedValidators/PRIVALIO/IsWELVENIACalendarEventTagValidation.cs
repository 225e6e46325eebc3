/*
 * Validates a PRIVALIOCalendarEvent with two rules: a login check, and a check of the whole event
 * against stored data. The event is looked up by ItemId. If no stored event is found, the request
 * is a create: the caller's roles are checked and every field is validated. Otherwise it is an
 * update, and only fields that differ from the stored copy are revalidated. Events with market
 * names are checked against network partners. Others are checked against a fixed category list and
 * stored organizations.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FluentValidation;
using Dalsalix.Ecap.Entities.PrimaryEntities.BRATEDOR;
using Dalsalix.Ecap.Entities.PrimaryEntities.PRIVALIO;
using Dalsalix.Ecap.GraphQL.Entity;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;

namespace TagValidators.TagBasedValidators.PRIVALIO
{
    /// <summary>
    /// Calendar event tagged entity validation. 
    /// </summary>
    public class IsWELVENIACalendarEvent : ITagSpecificValidator<PRIVALIOCalendarEvent>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISecurityContextProvider _siteToken;

        public IsWELVENIACalendarEvent(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            _validationRepository = validationRepository;
            _siteToken = siteToken;

            // IsLoginUser ignores both arguments it receives, so ItemId here only decides which
            // property the login failure is reported under.
            RuleFor(model => model.ItemId).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser)
            .WithMessage("You are not LoggedIn user (IsWELVENIACalendarEvent)");

            RuleFor(model => model).Cascade(CascadeMode.StopOnFirstFailure).Must(IsValidAddOrUpdateCalendarEventModel)
                .WithMessage("add or update is not valid (IsWELVENIACalendarEvent)");
        }

        private bool IsValidAddOrUpdateCalendarEventModel(PRIVALIOCalendarEvent CalendarEventModel)
        {

            // A missing record, or one with a null ItemId, sends validation down the create path
            // below.
            PRIVALIOCalendarEvent item = _validationRepository.GetItems<PRIVALIOCalendarEvent>(x => x.ItemId == CalendarEventModel.ItemId).FirstOrDefault();

            if(item == null || item.ItemId == null)
            {
                bool validMarket = true;
                bool validCategory =true;
                bool validPartner=true;
                bool validSubsidiary=true;
                bool AllowdToCreate=true;

                bool validTitle = IsValidTitle(CalendarEventModel.Title);
                // Both date flags call the same whole-event check, so each covers the start floor,
                // the end floor and end-after-start together.
                bool validStartDate = IsValidEventDate(CalendarEventModel);
                bool validEndDate = IsValidEventDate(CalendarEventModel);
                
                // With market names, the wider role list including marketing applies and only
                // markets are checked. Without them, marketing is excluded and category, partner
                // and subsidiary are checked instead.
                if(CalendarEventModel.MarketNames.Length > 0)
                {
                    List<string> AllowedRoles = new List<string>(){"admin", "internal sales manager", "internal sales", "internal ops","marketing"};

                    AllowdToCreate = IsAllowdToCreate(AllowedRoles);

                    validMarket = IsValidMarkets(CalendarEventModel);
                }
                else
                {
                    List<string> AllowedRoles = new List<string>(){"admin", "internal sales manager", "internal sales", "internal ops"};

                    AllowdToCreate = IsAllowdToCreate(AllowedRoles);

                    validCategory = IsValidCategory(CalendarEventModel);
                    validPartner = IsValidPartner(CalendarEventModel.PartnerId);
                    validSubsidiary = IsValidPartner(CalendarEventModel.SubsidiaryId);
                }

                return AllowdToCreate && validTitle && validStartDate && validEndDate && validMarket && validCategory && validPartner && validSubsidiary;
            }

            // Update path: no role check is made, and each field is revalidated only when it
            // differs from the stored value. A stored value that would now fail still passes if
            // left unchanged.
            bool validEMarket = true;
            bool validECategory =true;
            bool validEPartner=true;
            bool validESubsidiary=true;

            bool validETitle = CalendarEventModel.Title == item.Title ? true : IsValidTitle(CalendarEventModel.Title);
            // Changing either date runs the full date check over both dates, because
            // IsValidEventDate reads the whole event.
            bool validEStartDate = CalendarEventModel.StartDate == item.StartDate ? true : IsValidEventDate(CalendarEventModel);
            bool validEEndDate = CalendarEventModel.EndDate == item.EndDate ? true : IsValidEventDate(CalendarEventModel);
            
            if(CalendarEventModel.MarketNames.Length > 0)
            {
                validEMarket = IsValidMarkets(CalendarEventModel);
            }
            else
            {
                validECategory = CalendarEventModel.Category == item.Category ? true : IsValidCategory(CalendarEventModel);
                validEPartner = CalendarEventModel.PartnerId == item.PartnerId ? true : IsValidPartner(CalendarEventModel.PartnerId);
                validESubsidiary = CalendarEventModel.SubsidiaryId == item.SubsidiaryId ? true : IsValidPartner(CalendarEventModel.SubsidiaryId);
            }

            return validETitle && validEStartDate && validEEndDate && validEMarket && validECategory && validEPartner && validESubsidiary;         
        }

        private bool IsAllowdToCreate(List<string> AllowedRoles)
        {
            // Passes when the caller holds at least one listed role. String Intersect uses default
            // case-sensitive equality, so "Admin" would not match "admin".
            return  _siteToken.GetSecurityContext().Roles.ToList().Intersect(AllowedRoles).Count()>0;
        }

        private bool IsValidTitle(string Title)
        {
            if(!string.IsNullOrEmpty(Title) && Title.Length >= 4)
            {
                return true;
            }
            
            return false;
        }

        public bool IsValidEventDate(PRIVALIOCalendarEvent Event)
        {
            // The floor is December 1900 on today's day of month. For example, on the 15th it is
            // 15 Dec 1900. December has 31 days, so any day value is valid.
            DateTime MinDateTime = new DateTime(1900, 12, DateTime.Today.Day);

            int result = DateTime.Compare(Event.EndDate, Event.StartDate);

            // result <= 0 rejects an end equal to or before the start, so an event must end
            // strictly after it starts.
            if(Event.StartDate < MinDateTime || Event.EndDate < MinDateTime || result <= 0)
            {
                return false;
            }

            return true;
        }

        public bool IsValidCategory(PRIVALIOCalendarEvent Event)
        {
            string[] arrCategory = {"ROUTINE", "SEMINAR", "WORKSHOP", "MEETING", "OTHER","SOCIAL"};

            // Array.IndexOf uses exact, case-sensitive string equality, so "seminar" or null gives
            // -1 and fails.
            if(System.Array.IndexOf(arrCategory, Event.Category) < 0)
            {
                return false;
            }

            return true;
        }

        public bool IsValidMarkets(PRIVALIOCalendarEvent Event)
        {
            IEnumerable<string> NetworkPartners = _validationRepository.GetItems<NetworkPartner>(x => true).ToList().Select(s=> s.ItemId);
            IEnumerable<string> MatchedItems = NetworkPartners.Intersect(Event.MarketNames);

            // Intersect returns distinct values, so duplicates fail. MarketNames ["A","A"] with
            // partner "A" gives 1 match against a length of 2.
            if(Event.MarketNames.Length != MatchedItems.Count())
            {
                return false;
            }

            return true;
        }

        private bool IsValidPartner(string partnerId)
        {
            // Used for both PartnerId and SubsidiaryId. Passes only when a PRIVALIOOrganization
            // with that ItemId exists.
            var item = _validationRepository.GetItems<PRIVALIOOrganization>(x => x.ItemId == partnerId).FirstOrDefault();

            if(item == null)
            {
                return false;
            }
            
            return true;
        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return _siteToken.GetSecurityContext().UserId != null;
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(PRIVALIOCalendarEvent entity)
        {
            return Validate(entity);
        }
    }
}
