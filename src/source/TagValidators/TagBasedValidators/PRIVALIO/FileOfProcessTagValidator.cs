/*
 * Validates a Connection that links a File child to a WorkflowPathDefined parent before it is
 * accepted under this tag. The constructor registers six FluentValidation rules, and IsSatisfiedby
 * runs them all through Validate, so every failing rule adds its message to one result. The login
 * check reads the caller's SecurityContext, while the other checks use IValidationRepository to
 * look for an existing link and to load both entities by id. The entity must be a Connection,
 * since every rule casts to it with no type guard.
 */
using Selise.Ecap.Entity;
using Selise.Ecap.TagValidator;
using FluentValidation;
using FluentValidation.Validators;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.StorageService;
using Selise.Ecap.Infrastructure;

namespace TagValidators.TagBasedValidators.PRIVALIO
{
    public class FileOfProcessTagValidator : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public FileOfProcessTagValidator(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // Each rule holds a single Must, so StopOnFirstFailure only stops inside that rule;
            // the later rules still run and add their own failures.
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsLoginUser).WithMessage("You are not LoggedIn user");

            // Two-argument predicates get the whole entity first and the selected ParentEntityID
            // second; the second argument goes unused.
            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsConnectionAlreadyExist).WithMessage("Connection already exists");      
         
            RuleFor(model => (((Connection)model).ParentEntityID)).Cascade(CascadeMode.StopOnFirstFailure)
           .Must(IsParentChildNameValid).WithMessage("ParentName or ChildName is invalid for this Tag");
            
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(NotSameId).WithMessage("Parent and child id are same");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ChildExist)
                .WithMessage("Child does not exist with given ChildId");
            
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ParentExist)
                .WithMessage("Parent does not exist with given ParentId");
        }

        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            var model = (Connection)arg1;
            // Exact, case-sensitive string match on both names, so a parent named
            // "WorkflowPathDefined" with a child named "file" fails.
            return model.ParentEntityName == "WorkflowPathDefined" && model.ChildEntityName == "File";
        }

        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            var model = (Connection)arg1;
            // Negated so the rule passes only when the repository finds no connection with the
            // same parent name, parent id, child name and child id.
            return !validationRepository.IsConnectionExists(model.ParentEntityName, model.ParentEntityID,
                model.ChildEntityName, model.ChildEntityID);
        }

        private bool NotSameId(EntityBase arg1)
        {
            var model = (Connection)arg1;
            // A connection whose parent id and child id are both "A" fails here.
            return model.ParentEntityID != model.ChildEntityID;
        }
        private bool IsLoginUser(EntityBase arg1)
        {
            // Only checks that the security context carries a user id; the entity is not read.
            return siteToken.UserId != null;
        }

        private bool ChildExist(EntityBase arg1)
        {
            var model = (Connection)arg1;
            // Looks up the child id as a File; the rule fails when the repository returns null.
            var child = (File)validationRepository.GetFullItemById(model.ChildEntityID, "File", typeof(File));
            return child != null;

        }
        private bool ParentExist(EntityBase arg1)
        {
            var model = (Connection)arg1;
            // Looks up the parent id as a WorkflowPathDefined; a null result fails the rule.
            var parent = (Selise.AppSuite.DataDefination.Core.Workflow.WorkflowPathDefined)validationRepository.GetFullItemById(model.ParentEntityID, "WorkflowPathDefined", typeof(Selise.AppSuite.DataDefination.Core.Workflow.WorkflowPathDefined));
            return parent != null;
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            // Runs every registered rule and returns the combined result; failed rules show up as
            // errors in it rather than as a thrown exception.
            return Validate(entity);
        }
    }
}
