/*
 * Validates a Connection that attaches a File child to an SLPCWorkflow parent for this tag. All
 * six rules sit inside a When block that applies only when the entity's runtime type is exactly
 * Connection, so other types, including subclasses, come back valid with no checks run. For a
 * Connection, the rules check in turn for a logged-in user, an unused parent–child pair, the
 * expected entity names and distinct ids, then load the child as a File and the parent as an
 * SLPCWorkflow. IsSatisfiedby returns every failure in one result.
 */
using Selise.Ecap.Entity;
using Selise.Ecap.TagValidator;
using FluentValidation;
using FluentValidation.Validators;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.StorageService;
using Selise.Ecap.Infrastructure;

namespace TagValidators.TagBasedValidators.PRIVALIO
{
    public class FileOfSLPCWorkflow : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public FileOfSLPCWorkflow(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            When(model => model.GetType() == typeof(Connection), () =>
            {
                // Selecting ChildEntityID here has no effect on the outcome, since IsLoginUser
                // reads only the security context.
                RuleFor(model => (((Connection)model).ChildEntityID)).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(IsLoginUser).WithMessage("You are not LoggedIn user");

                // Cascade mode matters only within a rule; each rule has one Must, so all six
                // rules run and report separately.
                RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(IsConnectionAlreadyExist).WithMessage("Connection already exists");

                RuleFor(model => (((Connection)model).ParentEntityID)).Cascade(CascadeMode.StopOnFirstFailure)
               .Must(IsParentChildNameValid).WithMessage("ParentName or ChildName is invalid for this Tag");

                RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(NotSameId).WithMessage("Parent and child id are same");

                RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(FileExist)
                    .WithMessage("There is no file for this child id");

                RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(SLPCWorkflowExist).WithMessage("There is no SLPCWorkflow for this parent id");

            });

        }

        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            var model = (Connection)arg1;
            // Exact, case-sensitive comparison: only the parent name "SLPCWorkflow" with the child
            // name "File" passes.
            return model.ParentEntityName == "SLPCWorkflow" && model.ChildEntityName == "File";
        }

        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            var model = (Connection)arg1;
            // The repository is asked about the exact parent name, parent id, child name and child
            // id; a match means the link exists and the rule fails.
            return !validationRepository.IsConnectionExists(model.ParentEntityName, model.ParentEntityID,
                model.ChildEntityName, model.ChildEntityID);
        }

        private bool NotSameId(EntityBase arg1)
        {
            var model = (Connection)arg1;
            // Parent id "P1" with child id "P1" fails; any two different ids pass.
            return model.ParentEntityID != model.ChildEntityID;
        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            // Succeeds only when the security context has a non-null user id; neither argument is
            // read.
            return siteToken.UserId != null;
        }

        private bool FileExist(EntityBase arg1)
        {
            var model = (Connection)arg1;
            // A null lookup of the child id in the File collection gives "There is no file for
            // this child id".
            var child = (File)validationRepository.GetFullItemById(model.ChildEntityID, "File", typeof(File));
            return child != null;
        }

        private bool SLPCWorkflowExist(EntityBase arg1)
        {
            var model = (Connection)arg1;
            // The parent id must resolve to an SLPCWorkflow; a null result fails with the
            // missing-SLPCWorkflow message.
            var parent = (Selise.AppSuite.DataDefination.Core.PrimaryEntities.SLPC.SLPCWorkflow)validationRepository.GetFullItemById(model.ParentEntityID, "SLPCWorkflow", typeof(Selise.AppSuite.DataDefination.Core.PrimaryEntities.SLPC.SLPCWorkflow));
            return parent != null;
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            // Validate applies the When-guarded rules and returns one result holding every failure
            // message.
            return Validate(entity);
        }
    }
}
