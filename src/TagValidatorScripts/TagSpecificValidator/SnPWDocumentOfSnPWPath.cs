/*
 * Checks a proposed Connection record before it is accepted. The caller must be logged in, the
 * same link must not already be stored, the parent must be named SnProductWorkflowPath and the
 * child SnProductWorkflowDocument, the two IDs must differ, and both referenced items must exist
 * in the repository. The constructor registers six rules, and IsSatisfiedby runs them all through
 * Validate, collecting the message key of every rule that fails. Each rule chain holds only one
 * check, so StopOnFirstFailure does not stop later rules from running.
 */
using FluentValidation;
using Selise.Ecap.Entities.PrimaryEntities.SLSN;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;


namespace TagValidators
{
    public class SnPWDocumentOfSnPWPath : ITagSpecificValidator
    {

        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;

        public SnPWDocumentOfSnPWPath(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;


            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("YOU_ARE_NOT_LOGGED_IN");

            // This two-argument predicate receives the whole entity and the ParentEntityID value.
            // Only the entity is read, so the duplicate check covers both names and both IDs.
            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsConnectionAlreadyExist).WithMessage("CONNECTION_ALREADY_EXIST");

            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsParentChildNameValid).WithMessage("PARENTNAME_OR_CHILDNAME_INVALID");



            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(NotSameId).WithMessage("PARENT_AND_CHILD_ID_SAME");


            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ChildExist).WithMessage("CHILD_DOES_NOT_EXIST");


            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ParentExist).WithMessage("PARENT_DOES_NOT_EXIST");
        }
        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            var connectionEntity = arg1 as Connection;
            return connectionEntity.ParentEntityName == "SnProductWorkflowPath" && connectionEntity.ChildEntityName == "SnProductWorkflowDocument";
        }


        /// <summary>
        /// Returns true when no matching connection is stored. A stored link with the same names
        /// and IDs makes this false and reports CONNECTION_ALREADY_EXIST.
        /// </summary>
        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            var connectionEntity = arg1 as Connection;

            return !validationRepository.IsConnectionExists(connectionEntity.ParentEntityName, connectionEntity.ParentEntityID, connectionEntity.ChildEntityName, connectionEntity.ChildEntityID);

        }


        private bool NotSameId(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            return connection.ParentEntityID != connection.ChildEntityID;
        }


        /// <summary>
        /// Ignores the entity and reads the caller's security context. A null UserId fails the
        /// rule.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1)
        {
            return siteToken.GetSecurityContext().UserId != null;
        }

        /// <summary>
        /// Loads the child by ID from the SnProductWorkflowDocument collection. A null result gives
        /// CHILD_DOES_NOT_EXIST.
        /// </summary>
        private bool ChildExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            return (SnProductWorkflowDocument)validationRepository.GetFullItemById(
                connection.ChildEntityID,
                "SnProductWorkflowDocument",
                typeof(SnProductWorkflowDocument)
            ) != null;
        }

        private bool ParentExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            return (SnProductWorkflowPath)validationRepository.GetFullItemById(
                connection.ParentEntityID,
                "SnProductWorkflowPath",
                typeof(SnProductWorkflowPath)
            ) != null;
        }
        /// <summary>
        /// Runs every rule registered in the constructor against the entity. A result with no
        /// errors means all six checks passed.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }

}
