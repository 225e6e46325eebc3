/*
 * Accepts a comment only from a logged-in user who either created the calendar event named by the
 * comment's EntityItemId or is listed in that event's IdsAllowedToRead. Both checks read the
 * current UserId and load the event through the validation repository; IsSatisfiedby runs the
 * rules through Validate.
 */
#nullable disable
using FluentValidation;
using FluentValidation.Results;
using Selise.Ecap.Entities.PrimaryEntities.SLPC;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;
using System;
using System.Linq.Expressions;
using System.Linq;

namespace TagValidators.TagBasedValidators.PRIVALIO;
public class IsValidComment : ITagSpecificValidator<SLPCComment>
{
    private readonly IValidationRepository _validationRepository;
    private readonly ISecurityContextProvider _siteToken;

    public IsValidComment(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
    {
        _validationRepository = validationRepository;
        _siteToken = siteToken;
        RuleFor(model => model.ItemId).Cascade(CascadeMode.Stop).Must(IsLoginUser).WithMessage("You are not LoggedIn user.");
        // The || short-circuits, so the guest lookup queries the repository only when the user is
        // not the event's creator.
        RuleFor(model => model.EntityItemId).Cascade(CascadeMode.Stop).Must(itemId => IsCreator(itemId) || isInvitedGuest(itemId)).WithMessage("You don't have permission to comment on the event.");
    }
    private bool IsLoginUser(EntityBase arg1, string arg2)
    {
        return _siteToken.GetSecurityContext().UserId != null;
    }
    public bool IsCreator(string itemId)
    {
        var entity = _validationRepository.GetItemById(itemId, "SLPCCalendarEvent");
        // A null UserId makes the ?. expression null, and comparing it with == true turns that
        // into false.
        return _siteToken.GetSecurityContext().UserId?.Equals(((EcapRootEntityBase)entity).CreatedBy) == true;
    }

    public bool isInvitedGuest(string itemId)
    {
        var CalendarEvent = _validationRepository.GetItems<SLPCCalendarEvent>(p => p.ItemId == itemId).ToList().FirstOrDefault();
        var loggedInUserId = _siteToken.GetSecurityContext().UserId;
        // Contains is a substring match on each entry; Array.Find returns the first matching entry
        // or null, and null counts as not invited.
        return !string.IsNullOrEmpty(Array.Find(CalendarEvent.IdsAllowedToRead, elem => loggedInUserId != null && elem.Contains(loggedInUserId)));
    }

    public override ValidationResult IsSatisfiedby(SLPCComment entity)
    {
        return Validate(entity);
    }
}
