/*
 * Validates a request to connect a Person parent to a ServiceCheck child. The constructor builds
 * the rule set once per instance. IsSatisfiedby runs the rules through Validate, and each rule's
 * predicate reads the Connection, the current user from siteToken, or records and links from
 * validationRepository. Because each rule has only one predicate, a failed login check does not
 * stop the repository lookups that follow it.
 */
using Dalsalix.Ecap.GraphQL.Entity;
using Dalsalix.Ecap.GraphQL.TagValidator;
using FluentValidation;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.Entities.PrimaryEntities.SLSN;
using Dalsalix.Ecap.Entities.PrimaryEntities.PlatformDataService;

namespace TagValidators
{
    public class ServiceCheckOfCustomer : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;
        /// <summary>
        /// The rule order fixes the order of the messages in the result: YOU_ARE_NOT_LOGGED_IN,
        /// then CONNECTION_ALREADY_EXIST, PARENTNAME_OR_CHILDNAME_INVALID,
        /// PARENT_AND_CHILD_ID_SAME, CHILD_DOES_NOT_EXIST and PARENT_DOES_NOT_EXIST.
        /// </summary>
        public ServiceCheckOfCustomer(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("YOU_ARE_NOT_LOGGED_IN");
            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsConnectionAlreadyExist).WithMessage("CONNECTION_ALREADY_EXIST");
            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsParentChildNameValid).WithMessage("PARENTNAME_OR_CHILDNAME_INVALID");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(NotSameId).WithMessage("PARENT_AND_CHILD_ID_SAME");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ChildExist).WithMessage("CHILD_DOES_NOT_EXIST");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ParentExist).WithMessage("PARENT_DOES_NOT_EXIST");
        }
        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            // Both names must match exactly: "Person" as the parent and "ServiceCheck" as the
            // child; a different case or a swapped pair fails.
            return connection.ParentEntityName == "Person" && connection.ChildEntityName == "ServiceCheck";
        }

        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            // The rule passes when IsConnectionExists returns false, meaning no connection with
            // these four values is stored yet.
            return !validationRepository.IsConnectionExists(connection.ParentEntityName, connection.ParentEntityID, connection.ChildEntityName, connection.ChildEntityID);
        }
        private bool NotSameId(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            return connection.ParentEntityID != connection.ChildEntityID;
        }
        private bool IsLoginUser(EntityBase arg1)
        {
            return siteToken.GetSecurityContext().UserId != null;
        }
        private bool ChildExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            // The child is fetched by ChildEntityID under the type name "ServiceCheck"; a missing
            // record fails, and a record of another type makes the cast throw.
            return (ServiceCheck)validationRepository.GetFullItemById(connection.ChildEntityID, "ServiceCheck", typeof(ServiceCheck)) != null;
        }
        private bool ParentExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            // The check for the parent mirrors the check for the child: a lookup by ParentEntityID
            // as a Person, where null means PARENT_DOES_NOT_EXIST.
            return (Person)validationRepository.GetFullItemById(connection.ParentEntityID, "Person", typeof(Person)) != null;
        }
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
