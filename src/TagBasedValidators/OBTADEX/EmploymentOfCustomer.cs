/*
 * Checks a Connection that links a Person parent to an Employment child before it is accepted,
 * using FluentValidation rules registered in the constructor. IsSatisfiedby runs them all through
 * Validate and returns the collected failures. The checks need the signed-in user from the
 * security context and the validation repository for the duplicate and existence lookups. Each
 * rule holds one condition, so the per-rule stop-on-first-failure cascade does not stop later
 * rules from running, and one bad connection can yield several messages.
 */
using FluentValidation;
using FluentValidation.Results;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.SLSN;
using Selise.Ecap.Entity;
using Selise.Ecap.Entity.Contracts;
using Selise.Ecap.Framework;
using Selise.Ecap.Infrastructure;
using Selise.Ecap.Infrastructure.Repository.Contracts;
using Selise.Ecap.SimpleLogger;
using Selise.Ecap.TagValidator;
using System.Linq.Expressions;

namespace TagValidators.TagBasedValidators.OBTADEX
{
    public class EmploymentOfCustomer: ITagSpecificValidator
    {

        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public EmploymentOfCustomer(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // Every rule casts the model to Connection, so the validated entity must be a
            // Connection.
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
            // The ParentEntityID selector only supplies the second predicate argument; the check
            // itself reads the whole connection.
            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsConnectionAlreadyExist).WithMessage("Connection already exists");
            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsParentChildNameValid).WithMessage("ParentName or ChildName is invalid for this Tag");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(NotSameId).WithMessage("Parent and child id are same");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ChildExist).WithMessage("Child does not exist with given ChildId");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ParentExist).WithMessage("Parent does not exist with given ParentId");

        }

        /// <summary>
        /// Passes only when the parent name is exactly "Person" and the child name is exactly
        /// "Employment", compared case-sensitively; swapped names fail.
        /// </summary>
        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            Connection connection = arg1 as Connection;
            return connection.ParentEntityName == "Person" && connection.ChildEntityName == "Employment";
        }
        /// <summary>
        /// Returns true when the repository finds no link with the same parent and child names and
        /// ids, so repeating an existing Person-Employment pair fails.
        /// </summary>
        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            Connection connection = arg1 as Connection;
            return !this.validationRepository.IsConnectionExists(connection.ParentEntityName, connection.ParentEntityID, connection.ChildEntityName, connection.ChildEntityID);

        }
        private bool NotSameId(EntityBase arg1)
        {
            Connection connection = arg1 as Connection;
            return connection.ParentEntityID != connection.ChildEntityID;
        }

        /// <summary>
        /// Ignores the entity and passes whenever the security context carries a non-null user id.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1)
        {
            return this.siteToken.UserId != null;
            
        }

        private bool ChildExist(EntityBase arg1)
        {
            Connection connection = arg1 as Connection;
            // The lookup is by child id under the "Employment" type; a null result means no such
            // record.
            Employment entity = (Employment)this.validationRepository.GetFullItemById(connection.ChildEntityID, "Employment", typeof(Employment));
            return entity != null;
        }
        private bool ParentExist(EntityBase arg1)
        {
            Connection connection = arg1 as Connection;
            Person entity = (Person)this.validationRepository.GetFullItemById(connection.ParentEntityID, "Person", typeof(Person));
            return entity != null;
        }

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return this.Validate(entity);
        }
    }
}
