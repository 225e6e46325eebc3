/*
 * Validates a Connection that links two stored entities. It checks that a user is logged in, that
 * the ParentEntityID resolves to a Project and that the ChildEntityID resolves to a File. The
 * constructor registers three FluentValidation rules once, and IsSatisfiedby runs all of them
 * against one Connection through Validate. The login rule reads the injected security context. The
 * two existence rules each make one repository lookup, so every validation costs two reads.
 */
using FluentValidation;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.SmartCity;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.TagValidator;

namespace TagValidators.TagBasedValidators.SmartCity.CLM
{
    public class FileOfProject : ITagSpecificValidator<Connection>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        /// <summary>
        /// Only UserId is read, and it is read when a rule runs, not copied in the constructor.
        /// </summary>
        private readonly SecurityContext siteToken;

        public FileOfProject(IValidationRepository validationRepository,
            ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            //File-Of-Project
            RuleFor(model => model.ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsLoginUser)
                .WithMessage("You are not LoggedIn user");

            // Each rule holds a single Must, so StopOnFirstFailure ends nothing early. A failed
            // login check still lets this lookup and the next one run, and every failure lands in
            // the same result.
            RuleFor(model => model).Cascade(CascadeMode.StopOnFirstFailure)
             .Must(ParentExist)
             .WithMessage("There is no File for this parent id(File-Of-Project)");

            RuleFor(model => model).Cascade(CascadeMode.StopOnFirstFailure)
              .Must(ChildExist)
              .WithMessage("There is no Project for this child id(File-Of-Project)");
        }

        private bool ParentExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            // A null from the repository means there is no Project with this id, which makes this
            // rule fail and adds its message.
            var project = (Project)validationRepository.GetFullItemById(connection.ParentEntityID, "Project", typeof(Project));
            return (project != null);
        }

        private bool ChildExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            // The child id is looked up under the type name "File" and cast to the storage service
            // File type. A null result fails the rule.
            var file = (Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.StorageService.File)validationRepository.GetFullItemById(connection.ChildEntityID, "File", typeof(Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.StorageService.File));
            return (file != null);
        }

        /// <summary>
        /// Fits the two-argument Must overload, where arg1 is the Connection and arg2 is the
        /// ChildEntityID value. Both are ignored, so only the security context decides.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null;
        }

        /// <summary>
        /// Example: a Connection whose parent is an existing Project but whose child id finds no
        /// File returns exactly one failure, from the child rule.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Connection entity)
        {
            return this.Validate(entity);
        }
    }
}
