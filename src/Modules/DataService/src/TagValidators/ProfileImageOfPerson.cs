/*
 * Checks a Connection that attaches a File (child) to a Person (parent) as a profile image. Six
 * rules run only when the entity's runtime type is exactly Connection. They require a caller with
 * a UserId and no existing connection for the same parent and child. The parent and child names
 * must be Person and File, both ids must load as stored items, and the two ids must differ.
 */
using FluentValidation;
using FluentValidation.Results;
using Selise.Ecap.Entities.PrimaryEntities.PlatformDataService;
using Selise.Ecap.Entities.PrimaryEntities.StorageService;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;

namespace TagValidators;

public class ProfileImageOfPerson : ITagSpecificValidator
{
    private readonly ISecurityContextProvider siteToken;
    private readonly IValidationRepository validationRepository;

    public ProfileImageOfPerson(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
    {
        this.siteToken = siteToken;
        this.validationRepository = validationRepository;
        // Every predicate reads the whole Connection through arg1, so the ParentEntityID selector
        // only sets the property name reported with a failure.
        When(model => model.GetType() == typeof(Connection), () =>
        {
            RuleFor(model => ((Connection)model).ParentEntityID)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsLoginUser)
                .WithMessage("You are not LoggedIn user");
            RuleFor(model => ((Connection)model).ParentEntityID)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsConnectionAlreadyExist)
                .WithMessage("Connection already exists");
            RuleFor(model => ((Connection)model).ParentEntityID)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsParentChildNameValid)
                .WithMessage("ParentName or ChildName is invalid for this Tag");
            RuleFor(model => ((Connection)model).ParentEntityID)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(Personexist)
                .WithMessage("Person does not exist with provided id");
            RuleFor(model => ((Connection)model).ParentEntityID)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(FileExist)
                .WithMessage("File does not exist with provided id");


            // This rule targets the Connection itself, so the single-argument predicate receives
            // the whole Connection instead of one id.
            RuleFor(model => (Connection)model)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(NotSameId)
                .WithMessage("Parent and child id are same");
        });
    }

    private bool NotSameId(EntityBase arg1)
    {
        var connection = arg1 as Connection;

        // Plain string comparison, so two null ids count as equal and fail.
        return connection.ParentEntityID != connection.ChildEntityID;
    }

    /// <summary>
    /// The == operator compares strings ordinally and case-sensitively, so "person" or "file" fail.
    /// </summary>
    private bool IsParentChildNameValid(EntityBase arg1, string arg2)
    {
        var connection = arg1 as Connection;
        return connection.ParentEntityName == "Person" && connection.ChildEntityName == "File";
    }

    /// <summary>
    /// Returns true when the repository finds no connection for this parent and child name and id
    /// pair. A new link passes, and a repeat fails with "Connection already exists".
    /// </summary>
    private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
    {
        var connection = arg1 as Connection;
        return
            !validationRepository.IsConnectionExists(connection.ParentEntityName, connection.ParentEntityID,
                connection.ChildEntityName, connection.ChildEntityID);
    }

    /// <summary>
    /// Only checks that the security context carries a non-null UserId.
    /// </summary>
    private bool IsLoginUser(EntityBase arg1, string arg2)
    {
        return siteToken.GetSecurityContext().UserId != null;
    }

    private bool Personexist(EntityBase arg1, string arg2)
    {
        var connection = arg1 as Connection;
        return (Person)validationRepository.GetFullItemById(connection.ParentEntityID, "Person", typeof(Person)) !=
               null;
    }

    /// <summary>
    /// File is the storage-service entity type; this passes when ChildEntityID loads as a File.
    /// </summary>
    private bool FileExist(EntityBase arg1, string arg2)
    {
        var connection = arg1 as Connection;
        return (File)validationRepository.GetFullItemById(connection.ChildEntityID, "File", typeof(File)) != null;
    }

    public override ValidationResult IsSatisfiedby(EntityBase entity)
    {
        return Validate(entity);
    }
}
