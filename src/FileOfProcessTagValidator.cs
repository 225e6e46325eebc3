/*
 * Validates a Connection from a WorkflowPathDefined parent to a File child. The constructor
 * registers independent rules for a signed-in user, no stored duplicate connection, the required
 * entity names, distinct parent and child IDs, and existence of the child File and the parent.
 * IsSatisfiedby runs all of them and returns every failure found.
 */
using FluentValidation;
using Selise.Ecap.Entities.PrimaryEntities.SAA;
using Selise.Ecap.Entities.PrimaryEntities.SCM;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;

namespace TagValidators;

public partial class FileOfProcessTagValidator: ITagSpecificValidator
{    private readonly IValidationRepository validationRepository;
    private readonly ISecurityContextProvider siteToken;
    public FileOfProcessTagValidator(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
    {
        this.validationRepository = validationRepository;
        this.siteToken = siteToken;

        // The entity is cast to Connection without a type check, so only Connection input is
        // expected.
        RuleFor(model => (Connection)model).Cascade(CascadeMode.Stop).Must(IsLoginUser).WithMessage("You are not LoggedIn user");

        RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.Stop).Must(IsConnectionAlreadyExist).WithMessage("Connection already exists");
        RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.Stop).Must(IsParentChildNameValid).WithMessage("ParentName or ChildName is invalid for this Tag");

        RuleFor(model => (Connection)model).Cascade(CascadeMode.Stop).Must(NotSameId).WithMessage("Parent and child id are same");
        RuleFor(model => (Connection)model).Cascade(CascadeMode.Stop).Must(ChildExist).WithMessage("Child does not exist with given ChildId");
        RuleFor(model => (Connection)model).Cascade(CascadeMode.Stop).Must(ParentExist).WithMessage("Parent does not exist with given ParentId");
        
    }

    private bool IsParentChildNameValid(EntityBase arg1, string arg2)
    {
        var connection = arg1 as Connection;
        // Both names must match exactly, including case, and swapping the parent and child names
        // fails.
        return connection.ParentEntityName == "WorkflowPathDefined" && connection.ChildEntityName == "File";
    }

    private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
    {
        var connection = arg1 as Connection;
        // Negates the repository lookup, so true means no matching connection is stored and the
        // rule passes.
        return !validationRepository.IsConnectionExists(connection.ParentEntityName, connection.ParentEntityID, connection.ChildEntityName, connection.ChildEntityID);
    }

    private bool NotSameId(EntityBase arg1)
    {
        var connection = arg1 as Connection;
        // Equal parent and child IDs fail this rule.
        return connection.ParentEntityID != connection.ChildEntityID;
    }

    private bool IsLoginUser(EntityBase arg1)
    {
        return siteToken.GetSecurityContext().UserId != null;
    }

    private bool ChildExist(EntityBase arg1)
    {
        var connection = arg1 as Connection;
        // The item is looked up in the "File" collection, and a missing item or one of another
        // type yields null and fails the rule.
        var childEntity = validationRepository.GetFullItemById(connection.ChildEntityID, "File", typeof(Selise.Ecap.Entities.PrimaryEntities.StorageService.File)) as Selise.Ecap.Entities.PrimaryEntities.StorageService.File;
        return childEntity != null;
    }

    public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
    {
        return Validate(entity);
    }
}
