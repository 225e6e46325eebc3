/*
 * Validates supporting documents and the connections that link them to a PRIVALIO workflow. A
 * SupportingDocument passes when a user is logged in. A Connection must be new, must run from
 * PRIVALIOWorkflow to SupportingDocument, and must join distinct ids. Its SupportingDocument child
 * and PRIVALIOWorkflow parent must both load through the repository. Instead of nested When
 * blocks, ConfigureRules puts a When on each rule, and the constructor's condition admits only
 * these two exact types.
 */
using Selise.Ecap.Entity;
using Selise.Ecap.TagValidator;
using Selise.Ecap.Infrastructure;
using FluentValidation;
using FluentValidation.Results;
using Selise.AppSuite.DataDefination.Core.Workflow;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.PRIVALIO;
using Selise.Ecap.Infrastructure.Repository.Contracts.StandardRepository;

namespace TagValidators.TagBasedValidators.PRIVALIO.FromPritavik
{
    public class SupportingDocumentOfPRIVALIOWorkflow : ITagSpecificValidator
    {

        #region Private Property

        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        #endregion

        #region Constructor

        public SupportingDocumentOfPRIVALIOWorkflow(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
            // Both types are compared with GetType equality, so types derived from either class
            // receive none of these rules.
            When(model => model.GetType()== typeof(SupportingDocument) || model.GetType()== typeof(Connection), ConfigureRules);
        }

        #endregion
        #region Methods
        /// <summary>
        /// Both names must match exactly, so a connection from "PRIVALIOWorkflow" to
        /// "SignatoryInformation" fails here even though the signatory validator accepts it.
        /// </summary>
        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            var fullentity = arg1 as Connection;
            return fullentity.ParentEntityName == "PRIVALIOWorkflow" && fullentity.ChildEntityName == "SupportingDocument";
        }
        /// <summary>
        /// Returns true when no matching connection is stored, so the rule fails only for a
        /// duplicate with the same parent and child names and ids.
        /// </summary>
        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            var fullentity = arg1 as Connection;
            return !validationRepository.IsConnectionExists(fullentity.ParentEntityName,
                fullentity.ParentEntityID, fullentity.ChildEntityName, fullentity.ChildEntityID);
        }
        private bool NotSameId(EntityBase arg1)
        {
            var fullentity = arg1 as Connection;
            return fullentity.ParentEntityID != fullentity.ChildEntityID;
        }
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null;
        }
        /// <summary>
        /// Resolves ChildEntityID as a SupportingDocument, and a null result from the repository
        /// makes the rule fail.
        /// </summary>
        private bool ChildEntityExist(EntityBase arg1)
        {
            var fullEntity = arg1 as Connection;
            var supportingDocument = (SupportingDocument)validationRepository
                .GetFullItemById(fullEntity.ChildEntityID, "SupportingDocument",
                    typeof(SupportingDocument));

            return supportingDocument != null;
        }

        

        /// <summary>
        /// Resolves ParentEntityID as a PRIVALIOWorkflow in the same way.
        /// </summary>
        private bool ParentEntityExist(EntityBase arg1)
        {
            var fullEntity = arg1 as Connection;
            var privaLioWorkflow = (PRIVALIOWorkflow)validationRepository
                .GetFullItemById(fullEntity.ParentEntityID, "PRIVALIOWorkflow",
                    typeof(PRIVALIOWorkflow));

            return privaLioWorkflow != null;
        }
        #endregion
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }

        private void ConfigureRules()
        {
            // Each rule's own When keeps its selector's cast from running against the other
            // admitted type. Without it, a Connection would reach the SupportingDocument cast in
            // this selector.
            RuleFor(model => ((SupportingDocument)model).Option)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsLoginUser).WithMessage("You are not LoggedIn user")
                .When(model => model.GetType() == typeof(SupportingDocument));

            // The duplicate check hangs on ParentEntityID but reads the whole connection through
            // the root-entity argument.
            RuleFor(model => ((Connection)model).ParentEntityID)
               .Cascade(CascadeMode.StopOnFirstFailure)
               .Must(IsConnectionAlreadyExist).WithMessage("Connection already exists")
               .When(model => model.GetType() == typeof(Connection));

            RuleFor(model => ((Connection)model).ParentEntityID)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsParentChildNameValid).WithMessage("ParentName or ChildName is invalid for this Tag")
                .When(model => model.GetType() == typeof(Connection));

            RuleFor(model => (Connection)model)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(NotSameId).WithMessage("Parent and child id are same")
                .When(model => model.GetType() == typeof(Connection));

            RuleFor(model => (Connection)model)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ChildEntityExist).WithMessage("There is no entry for this child id")
                .When(model => model.GetType() == typeof(Connection));

            RuleFor(model => (Connection)model)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ParentEntityExist).WithMessage("There is no entry for this parent id")
                .When(model => model.GetType() == typeof(Connection));
        }


    }

}
