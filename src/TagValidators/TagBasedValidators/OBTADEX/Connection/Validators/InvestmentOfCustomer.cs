/*
 * Checks that a Connection may link an existing Person parent to an existing Investment child. The
 * constructor registers six separate rules, and IsSatisfiedby evaluates all of them via the base
 * Validate and returns every failure in one result. NotSameId and the name rule read only the
 * request, IsLoginUser reads the injected security context, and three rules query
 * validationRepository for the connection and both endpoints. The entity must be a Connection,
 * because each rule casts it directly and any other type throws before a predicate is reached.
 */
using System.Linq.Expressions;
using FluentValidation;
using FluentValidation.Results;
using Selise.Ecap.Entity;
using Selise.Ecap.Framework;
using Selise.Ecap.Infrastructure;
using Selise.Ecap.TagValidator;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.CreditWorld;

namespace TagValidators.TagBasedValidators.OBTADEX
{
    public class InvestmentOfCustomer : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;
        public InvestmentOfCustomer(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // StopOnFirstFailure acts only inside this one-Must chain, so later rules still run
            // and each failure adds its own message.
            RuleFor(model => (Connection)model)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsLoginUser)
                .WithMessage("You are not LoggedIn user");

            // Only used to attach the rule to ParentEntityID; the predicate gets the full entity
            // as its first argument and checks all four fields.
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




        /// <summary>
        /// Requires exactly Person as parent and Investment as child, compared case-sensitively;
        /// null names fail.
        /// </summary>
        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            Connection request = arg1 as Connection;
            if (request.ParentEntityName == "Person" && request.ChildEntityName == "Investment")
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Inverts the repository answer so the rule passes for a new connection. Example: if
        /// Person P1 to Investment V1 is already stored, exists is true, this returns false, and
        /// "Connection already exists" is reported.
        /// </summary>
        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            Connection request = arg1 as Connection;
            var exists = validationRepository.IsConnectionExists(request.ParentEntityName, request.ParentEntityID, request.ChildEntityName, request.ChildEntityID);
            return !exists;
        }


        /// <summary>
        /// Fails when parent and child IDs are equal, which also covers both being null.
        /// </summary>
        private bool NotSameId(EntityBase arg1)
        {
            Connection request = arg1 as Connection;
            return request.ParentEntityID != request.ChildEntityID;
        }

        /// <summary>
        /// Does not read the entity; a null UserId on the injected SecurityContext is the only
        /// failing case.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1)
        {
            return siteToken.UserId != null;
        }

        /// <summary>
        /// Looks up the child by ChildEntityID under the name Investment; a null result fails the
        /// rule.
        /// </summary>
        private bool ChildExist(EntityBase arg1)
        {
            Connection request = arg1 as Connection;
            var child = (Investment)validationRepository.GetFullItemById(request.ChildEntityID, "Investment",
                typeof(Investment));
            return child != null;
        }

        /// <summary>
        /// Looks up the parent as a Person by ParentEntityID; null means no such parent.
        /// </summary>
        private bool ParentExist(EntityBase arg1)
        {
            Connection request = arg1 as Connection;
            var parent = (Person)validationRepository.GetFullItemById(request.ParentEntityID, "Person",
                typeof(Person));
            return parent != null;
        }

        /// <summary>
        /// Callers use this to run every registered rule and receive the combined ValidationResult.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
