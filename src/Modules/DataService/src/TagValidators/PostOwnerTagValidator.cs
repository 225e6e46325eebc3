/*
 * Checks a Connection that makes a Person (child) the owner of a Post (parent) under the
 * Post-Owner tag. Five rules run only when the entity's runtime type is exactly Connection. They
 * check that the post exists and carries the Post tag, and that the person exists and was created
 * by the current user. They also check that post and person share a creator, and that no
 * Post-Owner connection already links them. Each rule loads its items on its own, so one
 * validation makes several repository lookups and can report several messages.
 */
using System.Linq;
using FluentValidation;
using FluentValidation.Results;
using Selise.Ecap.Entities.PrimaryEntities.PlatformDataService;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;

namespace TagValidators;

public class PostOwnerTagValidator : ITagSpecificValidator
{
    private readonly IValidationRepository validationRepository;
    private readonly ISecurityContextProvider siteToken;

    public PostOwnerTagValidator(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
    {
        this.validationRepository = validationRepository;
        this.siteToken = siteToken;

        When(model => model.GetType() == typeof(Connection), () =>
        {
            RuleFor(model => ((Connection)model).ParentEntityID)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(BeAnExistingPost)
                .WithMessage("Post Must exist with tag \"Post\"");
            RuleFor(model => ((Connection)model).ChildEntityID)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(BeAnExistingPerson)
                .WithMessage("Person Must exist");
            RuleFor(model => ((Connection)model).ChildEntityID)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(BeLoggedIn)
                .WithMessage("Person Must Be logged in");
            RuleFor(model => ((Connection)model).ParentEntityID)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(BeCreatedByPerson)
                .WithMessage("Post is not found or post is not created by the refered person or post doesn't contain \"Post\" tag");
            RuleFor(model => ((Connection)model).ParentEntityID)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(NotBeConnected)
                .WithMessage("Connection already exists");
        });
    }

    /// <summary>
    /// Single-argument Must form, so only the ChildEntityID value arrives here. It passes when the
    /// repository returns a Person for it.
    /// </summary>
    private bool BeAnExistingPerson(string childEntityID)
    {
        return validationRepository.GetFullItemById(childEntityID, "Person", typeof(Person)) != null;
    }

    /// <summary>
    /// Tags must be non-null and contain the exact string "Post"; a post with null Tags fails
    /// instead of throwing.
    /// </summary>
    private bool BeAnExistingPost(string parentEntityID)
    {
        var post = (Post)validationRepository.GetFullItemById(parentEntityID, "Post", typeof(Post));
        return post != null && post.Tags != null && post.Tags.Contains("Post");
    }

    /// <summary>
    /// Passes when the repository finds no connection carrying the Post-Owner tag between these
    /// parent and child names and ids, so the same pair cannot be linked twice under it.
    /// </summary>
    private bool NotBeConnected(EntityBase arg1, string arg2)
    {
        var connection = arg1 as Connection;
        return !validationRepository.IsConnectionWithTagsExists(connection.ParentEntityName, connection.ParentEntityID,
            connection.ChildEntityName, connection.ChildEntityID, new[] { "Post-Owner" });
    }

    /// <summary>
    /// Treats the person as the logged-in one when its CreatedBy equals the security context's
    /// UserId; a missing person fails.
    /// </summary>
    private bool BeLoggedIn(EntityBase arg1, string arg)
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
    /// Repeats the existence and Post-tag checks, so a missing or untagged post fails here too.
    /// Then post and person must share a creator. Example: a post created by user A and a person
    /// created by A pass, while a person created by B fails.
    /// </summary>
    private bool BeCreatedByPerson(EntityBase entity, string postId)
    {
        var connection = entity as Connection;
        var post = (Post)validationRepository.GetFullItemById(connection.ParentEntityID, "Post", typeof(Post));
        var person = (Person)validationRepository.GetFullItemById(connection.ChildEntityID, "Person", typeof(Person));
        return post != null && person != null && post.CreatedBy.Equals(person.CreatedBy) && post.Tags != null &&
               post.Tags.Contains("Post");
    }

    public override ValidationResult IsSatisfiedby(EntityBase entity)
    {
        return Validate(entity);
    }
}
