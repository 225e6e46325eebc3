/*
 * Validates a Connection before it is stored as a link from a Person parent to an Investment
 * child. The constructor registers six rules, each with one predicate and its own message.
 * IsSatisfiedby runs them through the base Validate. The repository is queried for an existing
 * identical link and for both referenced records, while the login rule reads only the security
 * context.
 */
using FluentValidation.Results;
using Selise.AppSuite.DataDefination.Core;
using FluentValidation;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities;
using Selise.Ecap.Infrastructure;
using Selise.Ecap.TagValidator;

namespace TagValidators
{
    public class ExternalInvestmentOfCustomer : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        /// <summary>
        /// Only UserId is read, by IsLoginUser; the validated entity plays no part in that check.
        /// </summary>
        private readonly SecurityContext siteToken;

        public ExternalInvestmentOfCustomer(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
            // Every rule casts the model to Connection, so a non-Connection entity throws rather
            // than failing a rule; StopOnFirstFailure acts only within each rule's own one-check
            // chain.
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser)
                .WithMessage("You are not LoggedIn user");
            // ParentEntityID is selected here only to pick the two-argument Must overload; the
            // predicate ignores that value and reads the whole Connection.
            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsConnectionAlreadyExist)
                .WithMessage("Connection already exists");
            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsParentChildNameValid)
                .WithMessage("ParentName or ChildName is invalid for this Tag");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(NotSameId)
                .WithMessage("Parent and child id are same");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ChildExist)
                .WithMessage("Child does not exist with given ChildId");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ParentExist)
                .WithMessage("Parent does not exist with given ParentId");
        }

        /// <summary>
        /// The comparison is exact and case-sensitive: "Person" with "Investment" passes, "person"
        /// with "Investment" fails.
        /// </summary>
        private bool IsParentChildNameValid(IEntity arg1, string arg2)
        {
            var connection = arg1 as Connection;
            return connection.ParentEntityName == "Person" && connection.ChildEntityName == "Investment";
        }

        /// <summary>
        /// Passes only when the repository finds no link with this same parent name, parent id,
        /// child name and child id, so a duplicate fails.
        /// </summary>
        private bool IsConnectionAlreadyExist(IEntity arg1, string arg2)
        {
            var connection = arg1 as Connection;
            return !validationRepository.IsConnectionExists(connection.ParentEntityName, connection.ParentEntityID, connection.ChildEntityName, connection.ChildEntityID);
        }

        private bool NotSameId(IEntity arg1)
        {
            var connection = arg1 as Connection;
            return connection.ParentEntityID != connection.ChildEntityID;
        }

        private bool IsLoginUser(IEntity arg1)
        {
            return siteToken.UserId != null;
        }

        private bool ChildExist(IEntity arg1)
        {
            var connection = arg1 as Connection;
            // A null lookup fails the rule; a non-null result that is not an Investment would
            // throw at the cast instead.
            var child = (Investment)(object)validationRepository.GetFullItemById(connection.ChildEntityID, "Investment", typeof(Investment));
            return child != null;
        }

        private bool ParentExist(IEntity arg1)
        {
            var connection = arg1 as Connection;
            var parent = (Person)(object)validationRepository.GetFullItemById(connection.ParentEntityID, "Person", typeof(Person));
            return parent!=null;
        }

        /// <summary>
        /// Returns every failure collected by the rules registered in the constructor.
        /// </summary>
        public override ValidationResult IsSatisfiedby(IEntity entity)
        {
            return base.Validate(entity);
        }
    }
}
