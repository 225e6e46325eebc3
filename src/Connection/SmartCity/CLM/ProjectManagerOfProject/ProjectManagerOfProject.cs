/*
 * Checks a Connection that ties a ProjectManager child to a Project parent. Three rules set up in
 * the constructor require a user id in the security context, a Project found by ParentEntityID and
 * a ProjectManager found by ChildEntityID, with the last two read through the validation
 * repository. IsSatisfiedby hands the connection to Validate, which runs every registered rule and
 * returns all failures together.
 */
using FluentValidation;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.SmartCity;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.Infrastructure.Repository.Contracts;
using Dalsalix.Ecap.SimpleLogger.Contracts;
using Dalsalix.Ecap.TagValidator;

namespace TagValidators.TagBasedValidators.SmartCity.CLM
{
    public class ProjectManagerOfProject : ITagSpecificValidator<Connection>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public ProjectManagerOfProject(IValidationRepository validationRepository
            , ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
            RuleFor(model => model.ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsLoginUser).WithMessage("You are not LoggedIn user");

            RuleFor(model => model).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ParentExist).WithMessage("There is no project for this parent id (ProjectManagerOfProject)");

            RuleFor(model => model).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ChildExist).WithMessage("There is no project manager for this child id (ProjectManagerOfProject)");

        }

        #region RuleConditions

        private bool ParentExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            // The repository gets the id, the type name and the type. A null return fails the
            // rule, and the cast throws if an object of another type comes back.
            Project project = (Project)validationRepository.GetFullItemById(connection.ParentEntityID, nameof(Project),
                typeof(Project));
            return project != null;
        }

        private bool ChildExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            var visitor = (ProjectManager)validationRepository.GetFullItemById(connection.ChildEntityID, nameof(ProjectManager),
                typeof(ProjectManager));
            return visitor != null;
        }

        private bool NotSameId(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            return connection.ParentEntityID != connection.ChildEntityID;
        }

        /// <summary>
        /// Only siteToken.UserId is read, so siteToken must be set, and the connection and child id
        /// passed by Must are ignored.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null && (siteToken.UserId != null);
        }

        #endregion x

        /// <summary>
        /// Example: with a user id set, a Project found and the ProjectManager missing, the result
        /// is invalid and holds the single project manager message.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Connection entity)
        {
            return Validate(entity);
        }
    }
}
