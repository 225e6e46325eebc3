/*
 * Guards a Connection with three separate rules built in the constructor: a signed-in user,
 * ParentExist on the connection, and a repository lookup proving ChildEntityID is a File.
 * IsSatisfiedby passes the entity to Validate and returns whatever failures were collected.
 */
using Dalsalix.Ecap.Entities.PrimaryEntities.StorageService;
using Dalsalix.Ecap.GraphQL.Entity;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;
using FluentValidation;

namespace TagValidators;
public partial class FileOfProtocol : ITagSpecificValidator<Connection>
{
    private readonly IValidationRepository validationRepository;
    private readonly ISecurityContextProvider siteToken;
    public FileOfProtocol(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
    {
        this.validationRepository = validationRepository;
        this.siteToken = siteToken;
        RuleFor(model => model.ChildEntityID).Cascade(FluentValidation.CascadeMode.Stop).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
        // Each Connection rule carries its own message, so a failure says whether the parent or
        // the child id was not found.
        RuleFor(model => (Connection)model).Cascade(FluentValidation.CascadeMode.Stop).Must(ParentExist).WithMessage("There is no Protocol for this parent id(File-Of-Protocol)");
        RuleFor(model => (Connection)model).Cascade(FluentValidation.CascadeMode.Stop).Must(ChildExist).WithMessage("There is no File for this child id(File-Of-Protocol)");
    }
    private bool ChildExist(EntityBase arg1)
    {
        Connection connection = arg1 as Connection;
        File file = validationRepository.GetFullItemById(connection.ChildEntityID, nameof(File), typeof(File)) as File;
        // True only when the lookup yields a File instance. For example, a null from the
        // repository returns false and adds the File-Of-Protocol child message.
        return file is not null;
    }
    private bool IsLoginUser(EntityBase arg1, string arg2)
    {
        return siteToken.GetSecurityContext().UserId != null;
    }
    public override FluentValidation.Results.ValidationResult IsSatisfiedby(Connection entity)
    {
        return Validate(entity);
    }
}
