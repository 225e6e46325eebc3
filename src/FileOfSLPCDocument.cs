/*
 * Accepts a Connection only when a user is signed in and its child ID resolves to a stored File.
 * Both rules sit inside a guard for the exact Connection type, so other entities pass untouched.
 * IsSatisfiedby returns the result.
 */
using FluentValidation;
using Selise.Ecap.Entities.PrimaryEntities.SAA;
using Selise.Ecap.Entities.PrimaryEntities.SCM;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;

namespace TagValidators;

public class FileOfSLPCDocument: ITagSpecificValidator
{
    private readonly IValidationRepository validationRepository;
    private readonly ISecurityContextProvider siteToken;
    public FileOfSLPCDocument(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
    {
        this.validationRepository = validationRepository;
        this.siteToken = siteToken;

        When(model => model.GetType() == typeof(Connection),
            () =>
            {
                RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.Stop).Must(IsLoginUser).WithMessage("You are not LoggedIn user");

                // The rule targets ParentEntityID, but FileExist ignores that value and checks
                // ChildEntityID from the whole entity.
                RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.Stop).Must(FileExist).WithMessage("File Must exist");
            });
    }

    private bool IsLoginUser(EntityBase arg1, string arg2)
    {
        return siteToken.GetSecurityContext().UserId != null;
    }

    private bool FileExist(EntityBase arg1, string arg2)
    {
        var connection = arg1 as Connection;
        // A missing item and an item not of type StorageService File both leave childEntity null.
        var childEntity = validationRepository.GetFullItemById(connection.ChildEntityID, "File", typeof(Selise.Ecap.Entities.PrimaryEntities.StorageService.File)) as Selise.Ecap.Entities.PrimaryEntities.StorageService.File;
        return childEntity != null;
    }

    public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
    {
        return Validate(entity);
    }
}
