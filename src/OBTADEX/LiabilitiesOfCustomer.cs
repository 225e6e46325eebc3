/*
 * Checks a proposed Connection that would link a Person parent to a Liabilities child. Six rules
 * are registered in the constructor, and IsSatisfiedby evaluates them together through the
 * inherited Validate. The rules check, in turn, that a user is signed in, that the link is not
 * already stored, that the entity names match this pairing exactly, that the two ids differ, and
 * that both records exist. The last three of these checks depend on the validation repository
 * captured at construction, and the login check depends on the security context captured there.
 */
using System.Linq.Expressions;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.Framework.SLSE;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.Infrastructure.Core.StringOperations;
using Dalsalix.Ecap.TagValidator;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.OBTADEX;
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Ecap.Entity.BuiltInEntity;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.PlatformDataService;
using System.Collections.Generic;
using Args = System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>>;


namespace TagValidators.TagBasedValidators.OBTADEX
{
    public class LiabilitiesOfCustomer : ITagSpecificValidator
    {

        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        /// <summary>
        /// Only its UserId is consulted, and only by IsLoginUser.
        /// </summary>
        private readonly SecurityContext siteToken;

        public LiabilitiesOfCustomer(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;



            // The (Connection) cast in each selector throws if the entity is not a Connection. It
            // runs before any predicate, so the as-casts inside the predicates do not produce null
            // on this path.
            RuleFor(model => (Connection)model)
            .Cascade(CascadeMode.StopOnFirstFailure)

            .Must(IsLoginUser)
                .WithMessage("You are not LoggedIn user");

            // The selected ParentEntityID arrives as arg2 but is unused. The predicate works from
            // the root connection in arg1.
            RuleFor(model => ((Connection)model).ParentEntityID)
            .Cascade(CascadeMode.StopOnFirstFailure)

            .Must(IsConnectionAlreadyExist)
                .WithMessage("Connection already exists");

            RuleFor(model => ((Connection)model).ParentEntityID)
            .Cascade(CascadeMode.StopOnFirstFailure)

            .Must(IsParentChildNameValid)
                .WithMessage("ParentName or ChildName is invalid for this Tag");

            RuleFor(model => (Connection)model)
                .Cascade(CascadeMode.StopOnFirstFailure)

                .Must(NotSameId)
                    .WithMessage("Parent and child id are same");

            RuleFor(model => (Connection)model)
                .Cascade(CascadeMode.StopOnFirstFailure)

                .Must(ChildExist)
                    .WithMessage("Child does not exist with given ChildId");

            RuleFor(model => (Connection)model)
                .Cascade(CascadeMode.StopOnFirstFailure)

                .Must(ParentExist)
                    .WithMessage("Parent does not exist with given ParentId");


        }

        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;

            // Both names must match exactly. "Person" to "Liabilities" passes, while "person" to
            // "Liabilities" or "Liabilities" to "Person" fails.
            return (connection.ParentEntityName == "Person" && connection.ChildEntityName == "Liabilities");
        }

        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            // Negates the repository's existence check, so the rule passes only when no identical
            // parent/child link is found.
            return
                !validationRepository.IsConnectionExists(connection.ParentEntityName, connection.ParentEntityID,
                    connection.ChildEntityName, connection.ChildEntityID);
        }

        private bool NotSameId(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            // A connection whose parent id and child id are equal fails here. Any pair of
            // different ids passes this rule, whatever the records are.
            return (connection.ParentEntityID != connection.ChildEntityID);
        }


        private bool IsLoginUser(EntityBase arg1)
        {
            // The entity argument is ignored. Only a null UserId fails.
            return siteToken.UserId != null;
        }

        private bool ChildExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            // The child is looked up under the "Liabilities" name and type. A missing record gives
            // null and fails the rule.
            var child = (Liabilities)validationRepository.GetFullItemById(connection.ChildEntityID, "Liabilities", typeof(Liabilities));


            return child != null;
        }

        private bool ParentExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            // Mirrors ChildExist for the parent, but uses ParentEntityID and the Person type.
            var parent = (Person)validationRepository.GetFullItemById(connection.ParentEntityID, "Person", typeof(Person));

            return parent != null;
        }

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            // Returns every failure message, not just the first one.
            return Validate(entity);
        }
    }
}
