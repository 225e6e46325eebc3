/*
 * Validates a Connection entity meant to link a SOLTEDEXProduct parent to a Resource child. Six
 * single-check FluentValidation rules are registered in the constructor and evaluated when
 * IsSatisfiedby calls Validate. The checks share the validation repository for the duplicate and
 * existence queries, and the security context for the caller's user id. To pass, a connection
 * needs a set user id, no matching stored connection, exactly these two entity names, distinct
 * parent and child ids, and both entities present under their ids.
 */
using FluentValidation;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.TagValidator;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.SLSN;


namespace TagValidators.TagBasedValidators.OBTADEX
{
    public class ResourceOfSOLTEDEXProduct : ITagSpecificValidator
    {
        /// <summary>
        /// Serves the duplicate-connection query and the by-id lookups of the Resource child and
        /// the SOLTEDEXProduct parent.
        /// </summary>
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public ResourceOfSOLTEDEXProduct(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            DefaultValidatorOptions.WithMessage<EntityBase, Connection>(DefaultValidatorExtensions.Must<EntityBase, Connection>(DefaultValidatorOptions.Cascade<EntityBase, Connection>(RuleFor(model => (Connection)model), CascadeMode.StopOnFirstFailure), IsLoginUser), "You are not LoggedIn user");
            // The rule is keyed on ParentEntityID only to give it a string property, because the
            // predicate ignores that value and reads the whole entity.
            DefaultValidatorOptions.WithMessage<EntityBase, string>(DefaultValidatorExtensions.Must<EntityBase, string>(DefaultValidatorOptions.Cascade<EntityBase, string>(RuleFor(model => ((Connection)model).ParentEntityID), CascadeMode.StopOnFirstFailure), IsConnectionAlreadyExist), "Connection already exists");
            DefaultValidatorOptions.WithMessage<EntityBase, string>(DefaultValidatorExtensions.Must<EntityBase, string>(DefaultValidatorOptions.Cascade<EntityBase, string>(RuleFor(model => ((Connection)model).ParentEntityID), CascadeMode.StopOnFirstFailure), IsParentChildNameValid), "ParentName or ChildName is invalid for this Tag");
            DefaultValidatorOptions.WithMessage<EntityBase, Connection>(DefaultValidatorExtensions.Must<EntityBase, Connection>(DefaultValidatorOptions.Cascade<EntityBase, Connection>(RuleFor(model => (Connection)model), CascadeMode.StopOnFirstFailure), NotSameId), "Parent and child id are same");
            DefaultValidatorOptions.WithMessage<EntityBase, Connection>(DefaultValidatorExtensions.Must<EntityBase, Connection>(DefaultValidatorOptions.Cascade<EntityBase, Connection>(RuleFor(model => (Connection)model), CascadeMode.StopOnFirstFailure), ChildExist), "Child does not exist with given ChildId");
            DefaultValidatorOptions.WithMessage<EntityBase, Connection>(DefaultValidatorExtensions.Must<EntityBase, Connection>(DefaultValidatorOptions.Cascade<EntityBase, Connection>(RuleFor(model => (Connection)model), CascadeMode.StopOnFirstFailure), ParentExist), "Parent does not exist with given ParentId");
        }

        /// <summary>
        /// Exact, case-sensitive comparison, so a child named "ProductSharedData" fails here even
        /// when the parent name is right.
        /// </summary>
        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;

            return connection.ParentEntityName == "SOLTEDEXProduct" && connection.ChildEntityName == "Resource";
        }

        /// <summary>
        /// Inverts the repository's answer so that the rule passes only when no connection with all
        /// four identical values is stored.
        /// </summary>
        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            return !validationRepository.IsConnectionExists(connection.ParentEntityName, connection.ParentEntityID, connection.ChildEntityName, connection.ChildEntityID);
        }

        private bool NotSameId(EntityBase arg1)
        {
            var connection = arg1 as Connection;

            // Compares the two ids ordinally, so "R7" against "R7" fails while "R7" against "r7"
            // passes.
            return connection.ParentEntityID != connection.ChildEntityID;
        }

        private bool IsLoginUser(EntityBase arg1)
        {
            // Checks only for null, so an empty user id still passes.
            return siteToken.UserId != null;
        }

        private bool ChildExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;

            // Looks the child up under the entity name "Resource" and passes on any non-null
            // result.
            var childEntity = (Resource)validationRepository.GetFullItemById(connection.ChildEntityID, "Resource", typeof(Resource));
                  
            return childEntity != null;
        }

        private bool ParentExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;

            var parentEntity = (SOLTEDEXProduct)validationRepository.GetFullItemById(connection.ParentEntityID, "SOLTEDEXProduct", typeof(SOLTEDEXProduct));
                  
            return parentEntity != null;
        }

        /// <summary>
        /// Returns the aggregated FluentValidation result of all six rules for the given entity.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }

    }
}
