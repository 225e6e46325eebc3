/*
 * Checks a Connection that links a Person parent to an Education child before it is accepted. The
 * constructor registers six FluentValidation rules. In order, they require a logged-in user,
 * reject a duplicate of an existing connection, and fix the entity names to Person and Education.
 * They also forbid equal parent and child ids and require both records to exist in the repository.
 * IsSatisfiedby returns Validate's result, which lists a message for each rule that fails, since
 * every rule is evaluated regardless of the others.
 */
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.OBTADEX;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Selise.Ecap.Entity;
using Selise.Ecap.Infrastructure;
using Selise.Ecap.TagValidator;
using FluentValidation;
using FluentValidation.Results;

namespace TagValidators.TagBasedValidators.OBTADEX
{
    public class EducationOfCustomer : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public EducationOfCustomer(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");

            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure)

                .Must(IsConnectionAlreadyExist).WithMessage("Connection already exists");

            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure)

                .Must(IsParentChildNameValid).WithMessage("ParentName or ChildName is invalid for this Tag");

            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)


                .Must(NotSameId).WithMessage("Parent and child id are same");

            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                 .Must(ChildExist).WithMessage("Child does not exist with given ChildId");

            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ParentExist).WithMessage("Parent does not exist with given ParentId");
        }

        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            var entity = arg1 as Connection;
            // Unlike the two checks above, which use the parent name for the container and the
            // child name for the resource, the parent here must be named "Person" and the child
            // "Education".
            return entity.ParentEntityName == "Person" && entity.ChildEntityName == "Education";
        }

        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            var entity = arg1 as Connection;

            return !validationRepository.IsConnectionExists(entity.ParentEntityName, entity.ParentEntityID,
                entity.ChildEntityName, entity.ChildEntityID);
        }


        private bool NotSameId(EntityBase arg1)
        {
            var entity = arg1 as Connection;

            return (entity.ParentEntityID != entity.ChildEntityID);
        }

        /// <summary>
        /// The check passes whenever the security context carries a non-null UserId; the Connection
        /// argument is ignored.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1)
        {
            return siteToken.UserId != null;
        }

        private bool ChildExist(EntityBase arg1)
        {
            var entity = arg1 as Connection;
            // Two entity namespaces are imported, so the full type name states which Education
            // type the repository must load and cast to.
            var result = (Selise.AppSuite.DataDefination.Core.PrimaryEntities.OBTADEX.Education)validationRepository.GetFullItemById(entity.ChildEntityID, "Education", typeof(Selise.AppSuite.DataDefination.Core.PrimaryEntities.OBTADEX.Education));

            return result != null;
        }

        private bool ParentExist(EntityBase arg1)
        {
            var entity = arg1 as Connection;
            // Person is taken from the PlatformDataService namespace while Education comes from
            // OBTADEX; a null result fails the rule.
            var result = (Selise.AppSuite.DataDefination.Core.PrimaryEntities.PlatformDataService.Person)validationRepository.GetFullItemById(entity.ParentEntityID, "Person", typeof(Selise.AppSuite.DataDefination.Core.PrimaryEntities.PlatformDataService.Person));

            return result != null;
        }

        /// <summary>
        /// Callers read the returned ValidationResult; IsValid is false and Errors holds the
        /// messages when any rule failed.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
