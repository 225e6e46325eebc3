/*
 * Validates a request to link a Person parent to a PersonIdentification child. The constructor
 * sets up six FluentValidation rules, each holding one Must predicate and a message key. The rules
 * check that the caller is logged in, that no matching connection is already stored, that the
 * entity names fit this pairing, that parent and child IDs differ, and that both records exist.
 * IsSatisfiedby passes the entity to base.Validate, and the predicates use the injected security
 * context and validation repository.
 */
using Selise.Ecap.GraphQL.TagValidator;
using FluentValidation.Results;
using Selise.Ecap.Entities.PrimaryEntities.PlatformDataService;
using FluentValidation;
using Selise.Ecap.Infrastructure;
using Selise.Ecap.Entities.PrimaryEntities.SLSN;
using Selise.Ecap.GraphQL.Entity;

namespace TagValidators
{
    public class PersonIdentificationOfCustomer: ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;
        public PersonIdentificationOfCustomer(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;


            
            // All rules cast the entity to Connection, so another entity type throws instead of
            // failing validation. Because each rule holds one check, the Stop cascade does not
            // keep the remaining rules from running.
            RuleFor(model => (Connection)model)
                .Cascade(CascadeMode.Stop)
                .Must(IsLoginUser)
                .WithMessage("YOU_ARE_NOT_LOGGED_IN");
            
                  // The predicate gets the entity and the selected ParentEntityID but reads only
                  // the entity.
                  RuleFor(model => ((Connection)model).ParentEntityID)
                .Cascade(CascadeMode.Stop)
                .Must(IsConnectionAlreadyExist)
                .WithMessage("CONNECTION_ALREADY_EXIST");
            
            
                RuleFor(model => ((Connection)model).ParentEntityID)
                .Cascade(CascadeMode.Stop)
                .Must(IsParentChildNameValid)
                .WithMessage("PARENTNAME_OR_CHILDNAME_INVALID");
            
            
            RuleFor(model => (Connection)model)
                .Cascade(CascadeMode.Stop)
                .Must(NotSameId)
                .WithMessage("PARENT_AND_CHILD_ID_SAME");
            
                RuleFor(model => (Connection)model)
                .Cascade(CascadeMode.Stop)
                .Must(ChildExist)
                .WithMessage("CHILD_DOES_NOT_EXIST");
            
            RuleFor(model => (Connection)model)
                .Cascade(CascadeMode.Stop)
                .Must(ParentExist)
                .WithMessage("PARENT_DOES_NOT_EXIST");
        }

        /// <summary>
        /// Only the exact pair of parent "Person" and child "PersonIdentification" passes; any
        /// other name on either side fails.
        /// </summary>
        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            Connection connection= arg1 as Connection;
            return connection.ParentEntityName == "Person" && connection.ChildEntityName == "PersonIdentification";
       }
        /// <summary>
        /// The repository check is inverted, so the rule passes when no connection with the same
        /// names and IDs is stored yet.
        /// </summary>
        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            Connection connection= arg1 as Connection;
            return !validationRepository.IsConnectionExists(connection.ParentEntityName,connection.ParentEntityID,connection.ChildEntityName,connection.ChildEntityID);

        }
        /// <summary>
        /// Fails on equal IDs, for example a parent and child ID that are both "A1".
        /// </summary>
        private bool NotSameId(EntityBase arg1)
        {
            Connection connection= arg1 as Connection;
            return !(connection.ParentEntityID == connection.ChildEntityID);

        }
        private bool IsLoginUser(EntityBase arg1)
        {
            return siteToken.GetSecurityContext().UserId!=null;

        }
        /// <summary>
        /// Uses the fixed "PersonIdentification" collection and type, not ChildEntityName; a null
        /// lookup result fails the rule.
        /// </summary>
        private bool ChildExist(EntityBase arg1)
        {

            Connection connection= arg1 as Connection;
            return validationRepository.GetFullItemById(connection.ChildEntityID,"PersonIdentification",typeof(PersonIdentification))!=null;
        }
        /// <summary>
        /// Looks up the parent ID in the "Person" collection; a null result fails the rule.
        /// </summary>
        private bool ParentExist(EntityBase arg1)
        {

            Connection connection= arg1 as Connection;
            return validationRepository.GetFullItemById(connection.ParentEntityID,"Person",typeof(Person))!=null;
        }

        /// <summary>
        /// Runs every rule registered in the constructor against the entity.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
             return base.Validate(entity);
        }
    }
}
