/*
 * Checks a Connection before it is stored: the caller must be logged in, no identical connection
 * may exist, the parent and child names must be SLPCWorkflow and File, the two ids must differ,
 * the child id must resolve to a stored File, and a last rule calls SLPCWorkflowExist.
 * IsSatisfiedby hands the entity to the inherited Validate, which runs the six rules registered in
 * the constructor. Those rules read the repository and security context that the constructor
 * stores.
 */
#nullable disable
using System.Linq.Expressions;
using Selise.Ecap.GraphQL.TagValidator;
using FluentValidation;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.Infrastructure;
using File=Selise.Ecap.Entities.PrimaryEntities.StorageService.File;

namespace TagValidators;

// Validator for PdfOfSLPCWorkflow
public partial class WorkflowPdfOfSLPCWorkflowTagValidator : ITagSpecificValidator
{
    private readonly IValidationRepository validationRepository;
    private readonly ISecurityContextProvider siteToken;

    public WorkflowPdfOfSLPCWorkflowTagValidator(
        IValidationRepository validationRepository,
        ISecurityContextProvider siteToken
    )
    {
        this.validationRepository = validationRepository;
        this.siteToken = siteToken;

        // Each rule's selector casts the entity straight to Connection, so an entity of another
        // type makes the selector throw instead of producing a validation failure.
        DefaultValidatorExtensions.Must<EntityBase, Connection>(RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
            , (IsLoginUser))
            .WithMessage("You are not LoggedIn user");

        DefaultValidatorExtensions.Must<EntityBase, string>(RuleFor(model => (((Connection)model).ParentEntityID)).Cascade(CascadeMode.StopOnFirstFailure)
            , (IsConnectionAlreadyExist))
            .WithMessage("Connection already exists");

        DefaultValidatorExtensions.Must<EntityBase, string>(RuleFor(model => (((Connection)model).ParentEntityID)).Cascade(CascadeMode.StopOnFirstFailure)
            , (IsParentChildNameValid))
            .WithMessage("ParentName or ChildName is invalid for this Tag");

        DefaultValidatorExtensions.Must<EntityBase, Connection>(RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
            , (NotSameId))
            .WithMessage("Parent and child id are same");

        DefaultValidatorExtensions.Must<EntityBase, Connection>(RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
            , (FileExist))
            .WithMessage("There is no file for this child id");

        DefaultValidatorExtensions.Must<EntityBase, Connection>(RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
            , (SLPCWorkflowExist))
            .WithMessage("There is no SLPCWorkflow for this parent id");
    }

    private bool IsParentChildNameValid(EntityBase arg1, string arg2)
    {
        var model = arg1 as Connection;

        // Names are compared with ordinal, case-sensitive ==, so "File" passes but "file" fails.
        return (model.ParentEntityName == "SLPCWorkflow" && model.ChildEntityName == "File");
    }

    private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
    {
        var model = arg1 as Connection;
        // Passes only when the repository reports no connection matching all four values (parent
        // name and id, child name and id); the ParentEntityID selected into arg2 is not read.
        return !validationRepository.IsConnectionExists(model.ParentEntityName, model.ParentEntityID, model.ChildEntityName, model.ChildEntityID);
    }

    private bool NotSameId(EntityBase arg1)
    {
        var model = arg1 as Connection;

        return model.ParentEntityID != model.ChildEntityID;
    }

    private bool IsLoginUser(EntityBase arg1)
    {
        return siteToken.GetSecurityContext().UserId != null;
    }

    private bool FileExist(EntityBase arg1)
    {
        var model = arg1 as Connection;

        // The child id is looked up in the File store, and any non-null item counts as present;
        // none of its fields are checked.
        return
            (File)validationRepository.GetFullItemById(model.ChildEntityID, "File", typeof(File))
            != null;
    }

    public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
    {
        return Validate(entity);
    }
}
