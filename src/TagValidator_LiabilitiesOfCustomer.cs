/*
 * Checks that a Connection entity may link a Person parent to a Liabilities child. The constructor
 * adds six rules, and IsSatisfiedby runs them through Validate, returning the message code of each
 * failed rule. The rule predicates read the injected repository and security context when
 * validation runs, not when the validator is built.
 */
using FluentValidation;
using Dalsalix.Ecap.Entities.PrimaryEntities.SLSN;
using Dalsalix.Ecap.Entities.PrimaryEntities.PlatformDataService;
using Dalsalix.Ecap.Entities.PrimaryEntities.FileManagement;
using Dalsalix.Ecap.GraphQL.Entity;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;

namespace TagValidators
{
    public partial class LiabilitiesOfCustomer : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;

        public LiabilitiesOfCustomer(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;

            // The cast throws InvalidCastException if the entity is not a Connection; with a
            // single Must per chain, the cascade setting cuts nothing short here.
            RuleFor(model => (Connection)model)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsLoginUser)
                .WithMessage("YOU_ARE_NOT_LOGGED_IN");

            // With a string property selected, the predicate receives the root entity as arg1 and
            // ParentEntityID as arg2, which it does not use.
            RuleFor(model => ((Connection)model).ParentEntityID)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsConnectionAlreadyExist)
                .WithMessage("CONNECTION_ALREADY_EXIST");

            RuleFor(model => ((Connection)model).ParentEntityID)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsParentChildNameValid)
                .WithMessage("PARENTNAME_OR_CHILDNAME_INVALID");

            RuleFor(model => (Connection)model)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(NotSameId)
                .WithMessage("PARENT_AND_CHILD_ID_SAME");

            RuleFor(model => (Connection)model)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ChildExist)
                .WithMessage("CHILD_DOES_NOT_EXIST");

            RuleFor(model => (Connection)model)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ParentExist)
                .WithMessage("PARENT_DOES_NOT_EXIST");
        }
        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            var connectionInfo = arg1 as Connection;
            
            // Both names must match exactly and in this order; a Connection from "Liabilities" to
            // "Person" fails.
            return  connectionInfo.ParentEntityName == "Person" && connectionInfo.ChildEntityName == "Liabilities";
        }

        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            var connectionInfo = arg1 as Connection;
            
            // Passes only when IsConnectionExists reports false, so an already stored
            // Person-to-Liabilities link produces CONNECTION_ALREADY_EXIST.
            return !validationRepository.IsConnectionExists(connectionInfo.ParentEntityName, connectionInfo.ParentEntityID, connectionInfo.ChildEntityName, connectionInfo.ChildEntityID);
        }

        private bool NotSameId(EntityBase arg1)
        {
            var connectionInfo = arg1 as Connection;
            
            // Only the IDs are compared, so a Person and a Liabilities item that share one ID
            // still fail.
            return connectionInfo.ParentEntityID != connectionInfo.ChildEntityID;
        }

        private bool IsLoginUser(EntityBase arg1)
        {
            // Depends solely on the current security context; a null UserId fails the rule.
            return siteToken.GetSecurityContext().UserId != null;
        }

        private bool ParentExist(EntityBase arg1)
        {
            var connectionInfo = arg1 as Connection;
            
            return (Person)validationRepository.GetFullItemById(connectionInfo.ParentEntityID, "Person", typeof(Person)) != null;
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return this.Validate(entity);
        }
    }

}
