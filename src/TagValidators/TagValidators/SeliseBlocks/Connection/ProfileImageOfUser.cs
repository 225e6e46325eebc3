/*
 * Validates a Connection that shares a stored File. When the type is exactly Connection, one rule
 * requires the parent id to equal the signed-in user's id. A second rule requires the child id to
 * name an existing File. Both rules target ParentEntityID, and each rule is evaluated on its own.
 */
using FluentValidation;
using FluentValidation.Results;
using Selise.Ecap.Entities.PrimaryEntities.StorageService;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;
using System.Linq.Expressions;

namespace TagValidators
{
    public class ProfileImageOfUser : ITagSpecificValidator
    {
        private readonly ISecurityContextProvider siteToken;
        private readonly IValidationRepository validationRepository;

        public ProfileImageOfUser(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.siteToken = siteToken;
            this.validationRepository = validationRepository;

            When(model => model.GetType() == typeof(Selise.Ecap.GraphQL.Entity.Connection), () =>
            {
                // Both rules use the two-argument Must. Each predicate therefore receives the
                // Connection itself and its ParentEntityID.
                RuleFor(model => ((Selise.Ecap.GraphQL.Entity.Connection)model).ParentEntityID).Cascade(CascadeMode.Stop).Must(IsLoginUser).WithMessage("You can not share it");
                RuleFor(model => ((Selise.Ecap.GraphQL.Entity.Connection)model).ParentEntityID).Cascade(CascadeMode.Stop).Must(FileExist).WithMessage("File Must exist");
            });
        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            // This passes only when a user is signed in and the parent id matches that user's id
            // exactly. For example, with user "u1", a parent id of "u1" passes and "u2" fails with
            // "You can not share it".
            return this.siteToken.GetSecurityContext().UserId != null && this.siteToken.GetSecurityContext().UserId == arg2;
        }

        private bool FileExist(EntityBase arg1, string arg2)
        {
            var item = arg1 as Selise.Ecap.GraphQL.Entity.Connection;
            // The ParentEntityID argument is ignored here. The check fetches the child id from
            // "File", and any non-null result counts as existing.
            return (File)validationRepository.GetFullItemById(item.ChildEntityID, "File", typeof(File)) != null ? true : false;
        }

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
