/*
 * Checks whether a Connection linking a ChangeOfAddress parent to a File child may be created. All
 * six rules sit inside a When guard, so they are evaluated only when the entity's runtime type is
 * exactly Connection. For any other type, these rules add no errors. IsSatisfiedby runs the rules
 * through Validate, and the checks consult the SecurityContext user and the repository.
 */
using Selise.Ecap.Infrastructure.Repository;
using Selise.Ecap.TagValidator;
using Selise.Ecap.Entity;
using FluentValidation;
using Selise.Ecap.Infrastructure;
using Selise.AppSuite.DataDefination.Core.Common;

namespace TagValidators.TagBasedValidators.PRIVALIO
{
    public class FileOfWorkflowEntity : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public FileOfWorkflowEntity(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
            // This uses GetType equality, not an is-check, so a subclass of Connection does not
            // match. The casts inside the rules therefore only ever see an exact Connection.
            base.When(model => model.GetType() == typeof(Connection), () =>
            {
                // The login rule is attached to ChildEntityID only to use the two-argument Must
                // form. Its predicate ignores both the entity and that value.
                base.RuleFor(model => ((Connection)model).ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsLoginUser).WithMessage("You are not LoggedIn user");

                base.RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(IsParentChildNameValid).WithMessage("ParentName or ChildName is invalid for this Tag");

                base.RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(NotSameId).WithMessage("Parent and child id are same");

                // This rule is registered after the name and self-link rules and before the
                // existence lookups, so a duplicate-link message comes ahead of any missing parent
                // or child message.
                base.RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(NotBeConnected).WithMessage("Connection already exists");

                base.RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(FileExist).WithMessage("There is no file for this Child id");

                base.RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ChangeOfAddressExist).WithMessage("There is no ChangeOfAddressExist for Parent id");
            });
        }

        private bool NotSameId(EntityBase arg1)
        {
            var req = arg1 as Connection;
            return req.ParentEntityID != req.ChildEntityID;
        }

        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            var req = arg1 as Connection;
            // The match is exact and case-sensitive: "ChangeOfAddress" as parent with "File" as
            // child passes. A Connection that names "File" as the parent fails.
            return req.ParentEntityName == "ChangeOfAddress" && req.ChildEntityName == "File";
        }

        /// <summary>
        /// Fails when the repository already holds a link with these exact parent and child names
        /// and ids. A link that differs in any one of the four values passes.
        /// </summary>
        private bool NotBeConnected(EntityBase arg1, string arg2)
        {
            var req = arg1 as Connection;
            return !validationRepository.IsConnectionExists(req.ParentEntityName, req.ParentEntityID, req.ChildEntityName, req.ChildEntityID);
        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null;
        }

        private bool FileExist(EntityBase arg1)
        {
            var request = arg1 as Connection;
            var file = (Selise.AppSuite.DataDefination.Core.PrimaryEntities.StorageService.File)validationRepository.GetFullItemById(request.ChildEntityID, "File", typeof(Selise.AppSuite.DataDefination.Core.PrimaryEntities.StorageService.File));
            return file != null;
        }

        /// <summary>
        /// Queries by ParentEntityID under the name "ChangeOfAddress" using the fully qualified
        /// Workflow type. A null lookup fails the rule with the ChangeOfAddressExist message.
        /// </summary>
        private bool ChangeOfAddressExist(EntityBase arg1)
        {
            var request = arg1 as Connection;
            var changeOfAddress = (Selise.AppSuite.DataDefination.Core.Workflow.ChangeOfAddress)validationRepository.GetFullItemById(request.ParentEntityID, "ChangeOfAddress", typeof(Selise.AppSuite.DataDefination.Core.Workflow.ChangeOfAddress));
            return changeOfAddress != null;
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
