/*
 * Checks a Connection that links a User (parent) to a Person (child) under the Person-For-User
 * tag. The constructor registers three rules that run only for Connection entities. Each rule
 * loads items through the validation repository and compares them with the current security
 * context's UserId. IsSatisfiedby runs every rule and returns all failures together.
 */
using System.Linq;
using FluentValidation;
using FluentValidation.Results;
using Selise.Ecap.Entities.PrimaryEntities.PlatformDataService;
using Selise.Ecap.Entities.PrimaryEntities.Security;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;

namespace TagValidators;

public class PersonForUserTagValidator : ITagSpecificValidator
{
    private readonly IValidationRepository validationRepository;
    private readonly ISecurityContextProvider siteToken;

    public PersonForUserTagValidator(IValidationRepository validationRepository,
        ISecurityContextProvider siteToken)
    {
        this.validationRepository = validationRepository;
        this.siteToken = siteToken;

        // GetType equality rather than "is", so a subclass of Connection skips all three rules and
        // passes.
        When(model => model.GetType() == typeof(Connection), () =>
        {
            RuleFor(model => ((Connection)model).ParentEntityID)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(BeAnExistingAndLoggedInUser)
                .WithMessage("User must Be An Existing And LoggedIn User");

            RuleFor(model => ((Connection)model).ChildEntityID)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(BeAnExistingPerson)
                .WithMessage("Person must exist and created by LoggedIn in user");

            RuleFor(model => ((Connection)model).ChildEntityID)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(BeOneToOne)
                .WithMessage("One user should be connected with one person with tag \"Person-For-User\" ");
        });
    }

    /// <summary>
    /// arg1 is the entity being validated and arg2 the ParentEntityID value. This passes only when
    /// the parent loads as a User whose ItemId equals the caller's UserId.
    /// </summary>
    private bool BeAnExistingAndLoggedInUser(EntityBase arg1, string arg2)
    {
        var connection = arg1 as Connection;
        var user = (User)validationRepository.GetFullItemById(connection.ParentEntityID, "User", typeof(User));
        if (user != null)
        {
            return user.ItemId.Equals(siteToken.GetSecurityContext().UserId);
        }

        return false;
    }

    /// <summary>
    /// Passes only when the child loads as a Person whose CreatedBy equals the caller's UserId; a
    /// missing person fails.
    /// </summary>
    private bool BeAnExistingPerson(EntityBase arg1, string arg2)
    {
        var connection = arg1 as Connection;
        var person = (Person)validationRepository.GetFullItemById(connection.ChildEntityID, "Person", typeof(Person));
        if (person != null)
        {
            return person.CreatedBy.Equals(siteToken.GetSecurityContext().UserId);
        }

        return false;
    }

    /// <summary>
    /// Fails if the child Person already has a User parent under the tag, or if the parent User
    /// already has any Person child under it. Example: user U is linked to P1, so a new U→P2 fails
    /// on the GetChildren lookup.
    /// </summary>
    private bool BeOneToOne(EntityBase arg1, string arg2)
    {
        var connection = arg1 as Connection;

        var userHasParent = validationRepository.HasAParent("Person", connection.ChildEntityID, "User",
            new[] { "Person-For-User" });
        var personHasChild = validationRepository.GetChildren("User", connection.ParentEntityID, "Person",
            new[] { "Person-For-User" }, typeof(Connection)).Any();
        return !userHasParent && !personHasChild;
    }

    public override ValidationResult IsSatisfiedby(EntityBase entity)
    {
        return Validate(entity);
    }
}
