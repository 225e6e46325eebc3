/*
 * Checks a Connection that links a BankAccount parent to a CustomerResource child before it is
 * accepted. The constructor registers six FluentValidation rules, each backed by one private
 * predicate. IsSatisfiedby runs them through Validate and returns a ValidationResult holding the
 * message of every rule that failed. The predicates read the caller's SecurityContext and ask
 * IValidationRepository whether the link already exists and whether the parent and child records
 * exist.
 */
using FluentValidation;
using FluentValidation.Results;
using Selise.Ecap.Entity;
using Selise.Ecap.Framework;
using Selise.Ecap.Infrastructure;
using Selise.Ecap.TagValidator;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.OBTADEX;

namespace TagValidators.TagBasedValidators.OBTADEX
{
    public class CustomerResourceOfBankAccount : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        /// <summary>
        /// Holds the caller identity; a null UserId fails the first rule.
        /// </summary>
        private readonly SecurityContext siteToken;

        public CustomerResourceOfBankAccount(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;


            // Every rule casts the entity to Connection, so only Connection instances can be
            // validated here. Each rule's cascade setting applies only to its own single Must
            // check.
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsLoginUser).WithMessage("You are not LoggedIn user");

            // This Must overload receives the root entity plus the selected ParentEntityID. The
            // predicates ignore that second value and read the whole Connection.
            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsConnectionAlreadyExist).WithMessage("Connection already exists");

            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsParentChildNameValid).WithMessage("ParentName or ChildName is invalid for this Tag");

            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(NotSameId).WithMessage("Parent and child id are same");

            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ChildExist).WithMessage("Child does not exist with given ChildId");

            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ParentExist).WithMessage("Parent does not exist with given ParentId");

        }

        /// <summary>
        /// Passes only for the exact, case-sensitive pair "BankAccount" as parent and
        /// "CustomerResource" as child. For example, a parent named "Person" fails with the tag
        /// message.
        /// </summary>
        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            var input = arg1 as Connection;
            return input.ParentEntityName == "BankAccount" && input.ChildEntityName == "CustomerResource";
        }

        /// <summary>
        /// Returns true when the repository finds no link with the same parent and child names and
        /// ids. The rule therefore fails only for a duplicate connection.
        /// </summary>
        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            var input = arg1 as Connection;
            return !validationRepository.IsConnectionExists(input.ParentEntityName, input.ParentEntityID, input.ChildEntityName, input.ChildEntityID);
        }

        private bool NotSameId(EntityBase arg1)
        {
            var input = arg1 as Connection;
            return input.ParentEntityID != input.ChildEntityID;
        }

        private bool IsLoginUser(EntityBase arg1)
        {
            return siteToken.UserId != null;
        }


        /// <summary>
        /// Fetches the child as a CustomerResource by ChildEntityID. A null result means no record
        /// has that id, and the rule fails.
        /// </summary>
        private bool ChildExist(EntityBase arg1)
        {
            var input = arg1 as Connection;

            var data = (CustomerResource)validationRepository.GetFullItemById(input.ChildEntityID, "CustomerResource",
                typeof(CustomerResource));

            return data != null;
        }

        /// <summary>
        /// Mirrors ChildExist for the parent side, looking the id up as a BankAccount.
        /// </summary>
        private bool ParentExist(EntityBase arg1)
        {
            var input = arg1 as Connection;
            var data = (BankAccount)validationRepository.GetFullItemById(input.ParentEntityID, "BankAccount",
                typeof(BankAccount));

            return data != null;
        }


        /// <summary>
        /// Entry point for tag validation. Failures come back inside the returned result rather
        /// than as exceptions from Validate.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
