/*
 * Checks a VcardSubscription before it is accepted. The subscriber and the person subscribed for
 * must each be non-empty and match a Person record's ItemId, and the customer id must match an
 * Employer's ItemId. Each existence check queries the validation repository with an expression
 * predicate, so every rule that reaches its Must step costs one lookup.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using FluentValidation;
using Dalsalix.Ecap.Entities.PrimaryEntities.JobPortal;
using Dalsalix.Ecap.Entities.PrimaryEntities.PlatformDataService;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;

namespace TagValidators;

public class IsAVcardSubscriptionTagValidator : ITagSpecificValidator<VcardSubscription>
{
    private readonly IValidationRepository validationRepository;
    private readonly ISecurityContextProvider siteToken;

    public IsAVcardSubscriptionTagValidator(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
    {
        this.validationRepository =validationRepository;
        this.siteToken =siteToken;
        RuleFor(m => m.SubscribedBy)
        .NotEmpty()
        .WithMessage("SUBSCRIBED_BY_REQUIRED")
        .Must(IsAValidPerson)
        .WithMessage("INVALID_SUBSCRIBED_BY");

        RuleFor(m => m.SubscribedFor)
        .NotEmpty()
        .WithMessage("SUBSCRIBED_FOR_REQUIRED")
        .Must(IsAValidPerson)
        .WithMessage("INVALID_SUBSCRIBED_FOR");

        RuleFor(m => m.CustomerId)
        .NotEmpty()
        .WithMessage("CUSTOMERID_REQUIRED")
        .Must(IsValidEmployer)
        .WithMessage("INVALID_CUSTOMER");
    }

    private bool IsAValidPerson(string arg)
    {
        // Passed as an Expression, so GetItems receives the ItemId equality as an inspectable tree
        // rather than compiled code; Any only asks whether at least one match exists.
        Expression<Func<Person, bool>> iAmAPersonWithId = x => arg == x.ItemId;
        return validationRepository.GetItems(iAmAPersonWithId).Any();
    }

    private bool IsValidEmployer(string itemID)
    {
        // Same existence test as IsAValidPerson, run against Employer records with the customer
        // id.
        Expression<Func<Employer, bool>> iAmAEmployerWithId = x => itemID == x.ItemId;
        return validationRepository.GetItems(iAmAEmployerWithId).Any();
    }

    public override FluentValidation.Results.ValidationResult IsSatisfiedby(VcardSubscription entity)
    {
        return Validate(entity);
    }
}
